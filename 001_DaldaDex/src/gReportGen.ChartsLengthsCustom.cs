/*
 * Writes engineering report tables into a DevExpress worksheet: an RL chart table of offsets and
 * level values, per-chainage lengths for one or many length definitions, condition results, custom
 * report columns, and cut/fill width spans between two levels. Every writer advances the shared
 * row counter mRowNo and writes at WS.Rows[mRowNo]. The chart methods append below wherever the
 * caller left that counter, while the other reports clear the sheet and start again from the top.
 * Each per-chainage report calls KXCS.Deserialise for a chainage before reading its points, areas,
 * lengths, parameters or conditions. Exceptions are caught: the bool methods return false and the
 * void methods stop quietly, keeping the rows already written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareRel;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class gReportGen
    {
        #region Processing RL Charts bottom table here..

        // This function covers all levels selected and the respective avg-type levels
        // xLevels - selected levels List on dropdown menu
        private static bool ProcessRLCharts1(double xCH,KXRLChart xRLChart, string[] xLevels, Worksheet WS)
        {
            try
            {
                // lstOS becomes the column axis shared by every row of the table: the OS row and
                // each level row are laid out against it.
                List<double> lstOS = new List<double>();
                // OS1 holds the first level's offsets, taken from tie points or custom levels
                // depending on V5.
                List<double> OS1 = new List<double>();
                // OS2 collects the point offsets of every selected level.
                List<double> OS2 = new List<double>();

                // get the offsets for 1st line..first line should be the offset line...for defaullt is assumed to be the chainage line.. 
                if (!ProcessRLChartsGetOffset1(xCH, xRLChart, ref OS1, xLevels[0])) { return false; }

                // get the offsets for all selected levels
                for (int i = 0; i < xLevels.Length; i++)
                {
                    // The empty list is replaced by the out argument of ProcessRLChartsGetOffset2.
                    List<double> os = new List<double>();
                    // A level that fails here stops the table before any row is written, because
                    // the OS row is only written after all offsets are gathered.
                    if (!ProcessRLChartsGetOffset2(xCH, xRLChart, out os, xLevels[i])) { return false; }
                    OS2.AddRange(os);
                    
                }

                lstOS.AddRange(OS2);
                lstOS.AddRange(OS1);

                // Distinct and then an ascending sort give one column per unique offset. For
                // example, {2, -3.5} and {2, 5} become -3.5, 2, 5. Distinct compares exact double
                // values, so 2.0 and 2.0000001 stay as separate columns.
                lstOS = lstOS.Distinct().OrderBy(p => p).ToList();
                
                Row row;
                // The counter moves before writing, so the OS row lands one row below the caller's
                // current position.
                mRowNo++;
                row = WS.Rows[mRowNo];
                row[0].Value = "OS";
                for (int col = 0; col < lstOS.Count; col++)
                {
                    // Column 0 holds the label, so offset k goes to column k+1. Rounding here
                    // affects only the cell; lstOS keeps full precision for the exact matching in
                    // ProcessRLChartLevel.
                    row[col + 1].Value = Math.Round(lstOS[col],2);
                }

                for (int i = 0; i < xLevels.Length; i++)
                {
                    // Each level adds its own row beneath the OS row, in the order given by
                    // xLevels.
                    ProcessRLChartLevel(xCH, xRLChart, lstOS, xLevels[i], WS);
                }
                return true;
            }
            catch (Exception Ex)
            {
                // Any exception, including an empty xLevels array failing on xLevels[0], ends here
                // with false; rows already written stay in the sheet.
                return false;
            }

        }

        /// <summary>
        /// Appends to xOS1 without clearing it. When V5 converts to true, it adds the offset of
        /// every point on line number xLevel. Otherwise it adds, for each comma-separated name in
        /// V6, the value that KXParameters gives for that name at chainage xCH.
        /// </summary>
        private static bool ProcessRLChartsGetOffset1(double xCH, KXRLChart xRLChart, ref List<double> xOS1, string xLevel)
        {
            try
            {
                //ties
                if (Convert.ToBoolean(xRLChart.V5))
                {
                    List<KXPoint> lstTiePoints = new List<KXPoint>();
                    // Convert.ToInt32 throws for a level that is not numeric, which sends the
                    // method to its catch and a false result.
                    KXCS.GetPointsForLineNo(Convert.ToInt32(xLevel), out lstTiePoints);

                    for (int count = 0; count < lstTiePoints.Count; count++)
                    {
                        xOS1.Add(lstTiePoints[count].OS);
                    }
                }
                else if (!Convert.ToBoolean(xRLChart.V5))
                {
                    // custom levels
                    string[] customLevels = xRLChart.V6.Split(',');
                    if (customLevels.Length == 0) { return true; }

                    for (int count = 0; count < customLevels.Length; count++)
                    {
                        // Each name is evaluated at chainage xCH, so the same custom level can
                        // give a different offset at each chainage.
                        double avgOffset = KXParameters.GetValue(customLevels[count], xCH);
                        xOS1.Add(avgOffset);
                    }
                }
                // V5 is converted twice; a value that Convert.ToBoolean cannot parse throws at the
                // first test and yields false instead of reaching this line.
                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// xOS2 is assigned before the try, so a caller always receives a list, which is empty when
        /// the lookup fails.
        /// </summary>
        public static bool ProcessRLChartsGetOffset2(double xCH, KXRLChart xRLChart, out List<double> xOS2, string xLevel)
        {
            xOS2 = new List<double>();
            try
            {
                List<KXPoint> lstPoints = new List<KXPoint>();
                KXCS.GetPointsForLineNo(Convert.ToInt32(xLevel), out lstPoints);
                // Distinct removes repeated offsets within one level only; ProcessRLCharts1
                // removes repeats across levels again after merging.
                xOS2 = lstPoints.Select(p => p.OS).Distinct().ToList(); ;
                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one row per level: the level name in column 0, then, for each offset in xLstOS,
        /// the Z of the matching point rounded to 3 decimals, or "-" when no point matches.
        /// </summary>
        public static bool ProcessRLChartLevel(double xCH, KXRLChart xRLChart, List<double> xLstOS, string xLevel, Worksheet WS)
        {
            try
            {
                List<KXPoint> lstPoints = new List<KXPoint>();                

                // lstPoints is filled for this level against the full offset list. The loop below
                // matches by exact OS equality, so a value is shown only when a returned point's
                // OS is the very double held in xLstOS.
                KXFunctions.ProcessRLChartLevelSingle(xCH, xRLChart, xLstOS, xLevel, ref lstPoints);

                mRowNo++;
                Row row;
                row = WS.Rows[mRowNo];

                // If reading the level or its name throws here, mRowNo has already moved, so the
                // row for this level stays empty and the method returns false.
                KXLevel line = KXLevels.GetByNo(xLevel);
               
                row[0].Value = line.xName;
                
                for (int i = 0; i < xLstOS.Count; i++)
                {
                    // Find returns the first point with that offset, so when several points share
                    // an OS, only the first one's Z is shown.
                    KXPoint point = lstPoints.Find(p => p.OS == xLstOS[i]);
                    if (point != null)
                    {
                        row[i + 1].Value = Math.Round(point.Z, 3);
                    }
                    else
                    {
                        row[i + 1].Value = "-";
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// For each report chainage, loads that section, reads the length of definition xLenID3,
        /// and adds a KXRepArea built from the chainage, the length and 1. The order follows
        /// xGetRepChainages; ProcessLength sorts afterwards.
        /// </summary>
        internal static bool CalLength(string xLenID3, out List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            xRepAreas = new List<KXRepArea>();

            try
            {
                double layerLength = 0;
                List<double> lstCHs = xGetRepChainages(xTypes);

                for (int count = 0; count < lstCHs.Count; count++)
                {
                    // The length is reset for every chainage, so each entry carries only its own
                    // section's value.
                    layerLength = 0;
                    KXCS.Deserialise(lstCHs[count]);
                    KXLengthDefs.GetByID(xLenID3);
                    gKXArea.GetLengthOfItem(lstCHs[count], xLenID3, out layerLength);
                    xRepAreas.Add(new KXRepArea(lstCHs[count], layerLength, 1));
                }

                return true;
            }
            catch (Exception Ex)
            {
                // On failure, xRepAreas still holds the entries added before the exception, but
                // ProcessLength stops as soon as it sees false.
                return false;
            }

        }

        /// <summary>
        /// Writes a one-definition length report. The first chainage shows only its length. Each
        /// later row shows the average of its length and the previous one, the chainage step, and
        /// their product as Face-Area.
        /// </summary>
        public static bool ProcessLength(string xID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            // The clear runs outside the try, so an exception from it reaches the caller instead
            // of becoming false.
            WS.GetUsedRange().Clear();
            try
            {
                List<KXRepArea> lstRepAreas = new List<KXRepArea>();
                // This returns false for any failure, and the report is then not written.
                if (!CalLength(xID3, out lstRepAreas, xTypes)) { return false; }

                string columnName = KXLengthDefs.GetByID(xID3).Tb1;
                // The list is passed by ref, so whatever ApplyDedToAreasOrLength leaves in
                // lstRepAreas is what gets sorted and written.
                ApplyDedToAreasOrLength(ref lstRepAreas);

                // Sorting by chainage makes each CH Diff the step from the next lower chainage,
                // which is never negative after the sort.
                lstRepAreas = lstRepAreas.OrderBy(p => p.mCH).ToList();

                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 300;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                Row row;
                row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                row[0].Value = "CH";
                row[1].Value = columnName;
                row[2].Value = "Avg-Length";
                row[3].Value = "CH Diff";
                row[4].Value = "Face-Area";
                mRowNo++;
                row = WS.Rows[mRowNo];
                // An empty list throws on index 0 here, after the header is written, and the
                // method returns false.
                row[0].Value = Math.Round(lstRepAreas[0].mCH, 3);
                row[1].Value = Math.Round(lstRepAreas[0].mArea, 3);
                row[2].Value = "-";
                row[3].Value = "-";
                row[4].Value = "-";
                double prevLength = lstRepAreas[0].mArea;
                double currentLength = 0;
                for (int i = 1; i < lstRepAreas.Count; i++)
                {
                    mRowNo++;
                    row = WS.Rows[mRowNo];
                    currentLength = lstRepAreas[i].mArea;
                    // Worked example: lengths 4 and 6 at chainages 100 and 120 give an average of
                    // 5, a CH Diff of 20 and a Face-Area of 5 × 20 = 100.
                    double avgLength = (currentLength + prevLength) / 2;
                    double CHDiff = lstRepAreas[i].mCH - lstRepAreas[i - 1].mCH;

                    // Later chainages are written unrounded, while the first row's chainage is
                    // rounded to 3 decimals.
                    row[0].Value = lstRepAreas[i].mCH;
                    row[1].Value = Math.Round(currentLength, 3);

                    // Rows whose mMF is not 1 show dashes, but prevLength still moves on to them
                    // below, so the next row averages with this row's length.
                    if (lstRepAreas[i].mMF == 1)
                    {
                        row[2].Value = Math.Round(avgLength, 3);
                        row[3].Value = Math.Round(CHDiff, 3);
                        row[4].Value = Math.Round(avgLength * CHDiff, 3);
                    }
                    else
                    {
                        row[2].Value = "-";
                        row[3].Value = "-";
                        row[4].Value = "-";
                    }
                        prevLength = currentLength;
                }
                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a matrix with one row per report chainage and one column per length definition;
        /// each cell is the absolute value of the length rounded to 3 decimals. An empty list of
        /// definitions means all definitions from KXLengthDefs.GetList3.
        /// </summary>
        public static void ProcessLengthAll(List<string> xLstLenDefId3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                mRowNo = 0;
                WS.Columns[0].Width = 200;
                if (xLstLenDefId3.Count == 0)
                {
                    // The parameter is reassigned to a new list, so the caller's empty list is
                    // left unchanged.
                    xLstLenDefId3 = KXLengthDefs.GetList3().Select(p => p.xID).ToList();
                }
                Row row;
                row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                row[0].Value = "CH";
                for (int count = 0; count < xLstLenDefId3.Count; count++)
                {
                    string columnName = KXLengthDefs.GetByID(xLstLenDefId3[count]).Tb1;
                    row[count + 1].Value = columnName;
                    
                }

                List<double> lstCHs = xGetRepChainages(xTypes);

                for (int count = 0; count < lstCHs.Count; count++)
                {
                    ++mRowNo;
                    // The chainage is written unrounded before the row reference is taken for the
                    // length cells.
                    WS.Rows[mRowNo][0].Value = lstCHs[count];
                    row = WS.Rows[mRowNo];
                    for (int count2 = 0; count2 < xLstLenDefId3.Count; count2++)
                    {
                        double length = 0;
                        // The section is loaded again for every definition cell, always for the
                        // same chainage as the rest of the row.
                        KXCS.Deserialise(lstCHs[count]);
                        gKXArea.GetLengthOfItem( lstCHs[count], xLstLenDefId3[count2], out length);
                        // Rounding happens before Math.Abs, so -2.3456 becomes -2.346 and then
                        // 2.346.
                        row[count2 + 1].Value = Math.Abs(Math.Round(length, 3));
                    }
                }
            }
            catch(Exception Ex)
            {

            }
        }
        #region Condition Reports
        /// <summary>
        /// Writes one row per report chainage with the Boolean result of each selected condition,
        /// in the order of xSelConditions, under a header naming those conditions.
        /// </summary>
        public static void GenCondRep(List<string> xSelConditions, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                mRowNo = 0;
                WS.Columns[0].Width = 200;
                Row row;
                row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                List<double> lstCHs = xGetRepChainages(xTypes);

                row[0].Value = "CH";
                for (int count = 0; count < xSelConditions.Count; count++)
                {
                    row[count + 1].Value = xSelConditions[count];
                }

                for (int count = 0; count < lstCHs.Count; count++)
                {
                    ++mRowNo;
                    row = WS.Rows[mRowNo];
                    row[0].Value = Math.Round(lstCHs[count], 3);
                    // The section is loaded once per chainage, before its conditions are
                    // evaluated, so every condition in the row reads the same loaded section.
                    KXCS.Deserialise(lstCHs[count]);
                    for (int i = 0; i < xSelConditions.Count; i++)
                    {
                        bool result = true;
                        // The initial true is always overwritten by the value GetCondtValue
                        // returns.
                        result = KXCS.GetCondtValue(xSelConditions[i]);                        
                        row[i + 1].Value = result;
                    }
                }
            }
            catch (Exception Ex)
            {

            }
        }
        #endregion
        #region Custom Report
        /// <summary>
        /// Builds a custom report from the column definitions that KXCustomReps.GetList6 returns
        /// for xID3. Each column's xCommand selects how its cell is computed for each chainage:
        /// area, parameter value, point offset or level, length, or group area.
        /// </summary>
        public static void ProcessCustomReport(string xID3, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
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
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;
                // Only the first ten columns are widened, although the number of definition
                // columns has no limit.
                WS.Columns[9].Width = 300;

                List<KXCustomRep> lstDef = KXCustomReps.GetList6(xID3);
                Row row;
                row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);

                string columnName = KXCustomReps.GetById(xID3).xName;
                row[0].Value = "CH";
                // Definition k becomes column k+1, after the CH column.
                for (int count = 0; count < lstDef.Count; count++)
                {
                    row[count + 1].Value = lstDef[count].xName;
                }

                List<double> lstCHs = xGetRepChainages(xTypes);

                for (int count = 0; count < lstCHs.Count; count++)
                {
                    ++mRowNo;
                    row = WS.Rows[mRowNo];
                    row[0].Value = lstCHs[count];
                    for (int count2 = 0; count2 < lstDef.Count; count2++)
                    {
                        KXCS.Deserialise(lstCHs[count]);
                        // Commands are matched by exact, case-sensitive text, and a command not
                        // listed leaves its cell empty.
                        if (lstDef[count2].xCommand == "Area")
                        {
                            double area = 0;
                            gKXArea.GetAreaOfItem( lstCHs[count], lstDef[count2].xCommandData, out area);
                            row[count2 + 1].Value = Math.Round(area, 4);
                        }
                        else if (lstDef[count2].xCommand == "SecData" || lstDef[count2].xCommand == "Parameter")
                        {
                            // SecData and Parameter share this path, and their values are written
                            // unrounded.
                            double secData = KXParameters.GetValue(lstDef[count2].xCommandData, lstCHs[count]);
                            row[count2 + 1].Value = secData;
                        }
                        else if (lstDef[count2].xCommand == "PointX")
                        {
                            KXPoint point = new KXPoint();
                            // The point is looked up by number in the currently loaded section.
                            // When it is not found, the cell stays empty instead of showing a
                            // dash.
                            if (KXCS.GetPointFromNo(lstDef[count2].xCommandData, out point))
                            {
                                row[count2 + 1].Value = point.OS;
                            }
                        }
                        else if (lstDef[count2].xCommand == "PointY")
                        {
                            KXPoint point = new KXPoint();
                            if (KXCS.GetPointFromNo(lstDef[count2].xCommandData, out point))
                            {
                                row[count2 + 1].Value = point.Z;
                            }
                        }
                        else if (lstDef[count2].xCommand == "Length")
                        {
                            double length = 0;
                            gKXArea.GetLengthOfItem( lstCHs[count], lstDef[count2].xCommandData, out length);
                            row[count2 + 1].Value = Math.Round(length, 4);
                        }
                        else if (lstDef[count2].xCommand == "Gr Area")
                        {
                            double GrArea = 0;
                            string groupID3 = lstDef[count2].xCommandData;
                            KXGrpAreas.GetList6(groupID3);
                            // The group's areas are summed for this chainage and rounded to 4
                            // decimals, the same as the Area and Length columns.
                            gKXArea.GetGroupAreas(lstCHs[count], groupID3, out GrArea);
                            row[count2 + 1].Value = Math.Round(GrArea,4);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        #endregion
        /// <summary>
        /// For each chainage, writes a header block and then the spans along the offset where the
        /// second level is in fill or in cut relative to the first, with OS and RL at both ends of
        /// each span, followed by a row of cut and fill totals.
        /// </summary>
        public static void ProcessCutFillWidths(string xLevelName1, string xLevelName2, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();

            try
            {
                // reference both lines as well as chainages..cutting & filling curves to be searched for each CH / OS locatoin..
                mRowNo = -2;
                WS.Columns[0].Width = 300;
                WS.Columns[1].Width = 300;
                WS.Columns[2].Width = 300;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 300;
                int LineNo1 = 0;
                int LineNo2 = 0;
                // find the line no. corresponding to the line name
                KXLevel line1 = KXLevels.GetByName(xLevelName1);
                if (line1 != null)
                {
                    LineNo1 = line1.xNo;
                }

                KXLevel line2 = KXLevels.GetByName(xLevelName2);
                if (line2 != null)
                {
                    LineNo2 = line2.xNo;
                }

                double TotalCutWidth = 0;
                double TotalFillWidth = 0;

                // Every chainage gets its own block, even when no span is found for it.
                List<double> selectedChainages = xGetRepChainages(xTypes);

                // cycle thru all chainages selected...find cf widths at all chainages...
                for (int count = 0; count < selectedChainages.Count; count++)
                {
                    TotalCutWidth = 0;
                    TotalFillWidth = 0;

                    mRowNo++;
                    mRowNo++;
                    Row header = WS.Rows[mRowNo];
                    header.Style = xStyles["BOLDGRAY"];
                    WS.FreezeRows(0);
                    header[0].Value = "CH";
                    header[1].Value = "OS1";
                    header[2].Value = "RL1";
                    header[3].Value = "OS2";
                    header[4].Value = "RL2";
                    header[5].Value = "CutWidth";
                    header[6].Value = "FillWidth";

                    double totFillWidth = 0;
                    double totCutWidth = 0;
                    List<gRepAreaDetails> lstCFGrp = new List<gRepAreaDetails>();

                    KXCS.Deserialise(selectedChainages[count]);
                    // Points are chosen by exact equality of both line number and chainage.
                    List<KXPoint> lstPoints1 = KXCS.CS.mPoints.FindAll(p => p.LvNo == LineNo1 && p.CH == selectedChainages[count]);
                    List<KXPoint> lstPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo == LineNo2 && p.CH == selectedChainages[count]);
                    // The area routine fills lstCFGrp with segments carrying OS1/RL11 and OS2/RL22
                    // ends and their cut and fill areas. The totals it returns are not used; the
                    // widths below are summed separately.
                    gKXArea.GetAreaLayerForMisc(lstPoints1, lstPoints2, ref totFillWidth, ref totCutWidth, ref lstCFGrp);

                    if (lstCFGrp.Count > 0)
                    {
                        // Segments are sorted by start offset so the spans read from left to
                        // right.
                        lstCFGrp = lstCFGrp.OrderBy(p => p.OS1).ToList();
                        double OSStart = lstCFGrp[0].OS1;
                        double RLStart = lstCFGrp[0].RL11;

                        // FirstCF tracks the current state: -1 in fill, 1 in cut. A span is
                        // written only when the state flips, measured from OSStart to the start of
                        // the flipping segment.
                        int FirstCF = -1;
                        if (lstCFGrp[0].ACut > 0) { FirstCF = 1; }

                        for (int i2 = 0; i2 < lstCFGrp.Count; i2++)
                        {
                            // Worked example: segments start at offsets 0 (fill), 4 (cut) and 9
                            // (fill), and the last ends at 12. The flip at 4 writes fill 0–4 with
                            // width 4. The flip at 9 writes cut 4–9 with width 5. The closing row
                            // writes fill 9–12 with width 3. Totals are cut 5 and fill 7.
                            if (lstCFGrp[i2].ACut > 0) // FOUND C
                            {
                                if (FirstCF == -1) // found 1st C
                                {
                                    mRowNo++;
                                    Row row = WS.Rows[mRowNo];
                                    row[0].Value = selectedChainages[count];
                                    row[1].Value = Math.Round(OSStart, 3);
                                    row[2].Value = Math.Round(RLStart, 3);
                                    row[3].Value = Math.Round(lstCFGrp[i2].OS1, 3);
                                    row[4].Value = Math.Round(lstCFGrp[i2].RL11, 3);

                                    row[6].Value = Math.Round(lstCFGrp[i2].OS1 - OSStart, 3);
                                    // The zero in the unused width column is written as the text
                                    // "0", while the widths are numbers.
                                    row[5].Value = (0).ToString();
                                    TotalFillWidth = TotalFillWidth + lstCFGrp[i2].OS1 - OSStart;
                                    OSStart = lstCFGrp[i2].OS1;
                                    RLStart = lstCFGrp[i2].RL11;
                                    FirstCF = 1;
                                }
                            }
                            else if (FirstCF == 1)
                            {
                                mRowNo++;
                                Row row = WS.Rows[mRowNo];
                                row[0].Value = selectedChainages[count];
                                row[1].Value = Math.Round(OSStart, 3);
                                row[2].Value = Math.Round(RLStart, 3);
                                row[3].Value = Math.Round(lstCFGrp[i2].OS1, 3);
                                row[4].Value = Math.Round(lstCFGrp[i2].RL11, 3);

                                row[6].Value = (0).ToString();
                                row[5].Value = Math.Round(lstCFGrp[i2].OS1 - OSStart, 3);
                                TotalCutWidth = TotalCutWidth + lstCFGrp[i2].OS1 - OSStart;
                                OSStart = lstCFGrp[i2].OS1;
                                RLStart = lstCFGrp[i2].RL11;
                                FirstCF = -1;
                            }
                        }

                        // The closing span runs from the last flip to the last segment's OS2 and
                        // RL22 end. If that segment has neither cut nor fill area, no closing row
                        // is written and its stretch is missing from the totals.
                        if (lstCFGrp[lstCFGrp.Count - 1].ACut > 0) // Still end up in cut CUT.. so only CU
                        {
                            mRowNo++;
                            Row row = WS.Rows[mRowNo];
                            row[0].Value = selectedChainages[count];
                            row[1].Value = Math.Round(OSStart, 3);
                            row[2].Value = Math.Round(RLStart, 3);
                            row[3].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].OS2, 3);
                            row[4].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].RL22, 3);
                            row[5].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].OS2 - OSStart, 3);
                            row[6].Value = (0).ToString();
                            TotalCutWidth = TotalCutWidth + lstCFGrp[lstCFGrp.Count - 1].OS2 - OSStart;
                        }
                        else if (lstCFGrp[lstCFGrp.Count - 1].AFill > 0)
                        {
                            mRowNo++;
                            Row row = WS.Rows[mRowNo];
                            row[0].Value = selectedChainages[count];
                            row[1].Value = Math.Round(OSStart, 3);
                            row[2].Value = Math.Round(RLStart, 3);
                            row[3].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].OS2, 3);
                            row[4].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].RL22, 3);

                            row[5].Value = (0).ToString();
                            row[6].Value = Math.Round(lstCFGrp[lstCFGrp.Count - 1].OS2 - OSStart, 3);
                            TotalFillWidth = TotalFillWidth + lstCFGrp[lstCFGrp.Count - 1].OS2 - OSStart;
                        }
                        // The totals row puts its label under RL2 so that the sums line up with
                        // the CutWidth and FillWidth columns.
                        mRowNo++; Row rowx = WS.Rows[mRowNo];

                        rowx[4].Value = "Total : ";
                        rowx[5].Value = Math.Round(TotalCutWidth, 3);
                        rowx[6].Value = Math.Round(TotalFillWidth, 3);
                    }
                    // nothing found ! only the chainage is written
                    else
                    {
                        // A chainage with no segments gets only its chainage cell under its
                        // header, and no totals row.
                        mRowNo++;
                        WS.Rows[mRowNo][0].Value = selectedChainages[count];
                    }
                }
            }
            catch (Exception Ex)
            {

            }
        }
    }
}
