/*
 * Builds the text of data-block cells and draws area tables for the current chainage held in the
 * shared static mCh. GetDataBlockCellValue turns a family and name pair into one cell string,
 * reading parameters, areas, lengths, points, chainage or type. AddASDBlock groups the ASDBlock
 * settings rows by block name and hands each group to AddASDBlock1. That method reads the block's
 * offsets, cell size, font, levels, style and headers, asks gKXArea for area records between two
 * point levels, derives widths and heights, and places the block with its optional grid.
 * DrawASDBlockText then picks a chart-type writer, which lays out a header row, the record rows
 * and a totals row cell by cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareRel;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Serialize;

namespace DaldaDex
{
    public partial class KXDwg
    {
        /// <summary>
        /// Returns the cell text for one data-block entry, matching the family by exact,
        /// case-sensitive comparison. An unrecognised family returns the empty string, and any
        /// exception during a lookup is turned into "-" rather than propagated.
        /// </summary>
        private static string GetDataBlockCellValue(string xFamily, string xName, gFont xFont)
        {
            string xVal = "";
            try
            {
                if (xFamily == "TextDirect")
                {
                    xVal = xName;
                }
                else if (xFamily == "Variable" || xFamily == "Constant" || xFamily == "Parameters")
                {
                    // Variable, Constant and Parameters share one lookup against mCh; a null
                    // result from GetValue would throw on ToString and end in "-".
                    xVal = KXParameters.GetValue(xName, mCh).ToString();
                }
                else if (xFamily == "Area")
                {
                    double d1 = 0;
                    // Area and Group Area differ only in which gKXArea query fills d1; the number
                    // is printed with Convert.ToString, so its format follows the current culture.
                    gKXArea.GetAreaOfItemByName(mCh, xName, out d1);
                    xVal = Convert.ToString(d1);
                }
                else if (xFamily == "Group Area")
                {
                    double d1 = 0;
                    gKXArea.GetGroupAreasByName(mCh, xName, out d1);
                    xVal = Convert.ToString(d1);
                }
                else if (xFamily == "Length")
                {
                    // KXCS.Deserialise(mCh) runs first. The name is then mapped to an ID, and that
                    // ID, not the name, is passed to the length query.
                    KXCS.Deserialise(mCh);
                    double d1 = 0;
                    string xNo = "000";

                    KXLengthDefs.GetID3ByName(xName, out xNo);
                    gKXArea.GetLengthOfItem(mCh, xNo, out d1);
                    xVal = Convert.ToString(d1);
                }
                else if (xFamily == "TextMisc")
                {
                    if (xName == "Chainage")
                    {
                        // The font's separator is placed between the leading digits and the last
                        // three digits of the whole part; a ":" separator is replaced by nothing,
                        // so the digits are joined directly.
                        string stemp = xFont.Seprator;
                        if (stemp == ":")
                        { stemp = ""; }
                        xVal = Convert.ToString(Math.Floor(mCh));
                        // Only whole parts longer than three characters are split. Example with
                        // separator "+": mCh = 12345.67 gives "12345", which splits into "12" +
                        // "+" + "345"; the fraction 0.67, formatted with ".##", then appends ".67"
                        // for "12+345.67".
                        if (xVal.Length > 3)
                        {
                            if (mCh - Convert.ToDouble(xVal) > 0)
                            {
                                xVal = xVal.Substring(0, xVal.Length - 3) + stemp + xVal.Substring(xVal.Length - 3) + (mCh - Convert.ToDouble(xVal)).ToString(".##");
                            }
                            else
                            {
                                xVal = xVal.Substring(0, xVal.Length - 3) + stemp + xVal.Substring(xVal.Length - 3);
                            }
                        }
                        else
                        {
                            // Short chainages such as 250.5 are printed as the raw value with no
                            // separator.
                            xVal = mCh.ToString();
                        }
                    }
                    else if (xName == "Type")
                    {
                        // If no type matches CQBVar.KX.TypeNo, Find returns null and reading Name
                        // throws, which the catch turns into "-".
                        xVal = Convert.ToString(KXTypes.GetList().Find(p => p.No == CQBVar.KX.TypeNo).Name);
                    }
                }
                else if (xFamily == "PointX")
                {
                    // PointX shows the point's OS value. When the point number is not found, the
                    // cell stays empty rather than "-", and the same holds for PointY.
                    if (KXCS.GetPointFromNo(xName, out KXPoint xPoint))
                    {
                        xVal = Convert.ToString(xPoint.OS);
                    }
                }
                else if (xFamily == "PointY")
                {
                    if (KXCS.GetPointFromNo(xName, out KXPoint xPoint))
                    {
                         xVal = Convert.ToString(xPoint.Y);
                    }
                }
                else if (xFamily == "ANVariable")
                {
                    // ANVariable writes straight into xVal through the out argument, so whatever
                    // xGetValue leaves there is returned.
                    KXANParamsRangeValues.xGetValue(xName, mCh, true, out xVal);
                }
                return xVal;
            }
            catch (Exception)
            {
                return "-";
            }
        }

        /// <summary>
        /// Draws every ASDBlock table for the current type: the rows of mTypeDwgDetails1 whose
        /// xItem is "ASDBlock" are grouped by V1, which names the block. It returns true when there
        /// are no such rows, and false only if an exception is raised here. Each block's own
        /// failure is caught inside AddASDBlock1, and its result is not checked, so one bad block
        /// does not stop the rest.
        /// </summary>
        private static bool AddASDBlock()
        {
            try
            {
                int i;
                List<KXDwgDetails1> xItemDwgDetails1;

                List<string> DBNo;

                xItemDwgDetails1 = mTypeDwgDetails1.FindAll(p => p.xItem == "ASDBlock");
                
                if (xItemDwgDetails1.Count == 0)
                { return true; }

                // Distinct keeps first-seen order, so blocks are drawn in the order their first
                // settings row appears. The whole filtered list is passed on each time, and
                // AddASDBlock1 picks out its own block's rows.
                DBNo = xItemDwgDetails1.Select(p => p.V1).Distinct().ToList();
                for (i = 0; i < DBNo.Count; i++)
                {
                    var xDB = xItemDwgDetails1.Find(p => p.xItem == "ASDBlock" && p.V1 == DBNo[i]);
                    AddASDBlock1(xItemDwgDetails1, DBNo[i]);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool AddASDBlock1(List<KXDwgDetails1> xItemDwgDetails1, string BlockName)
        {
            try
            {
                int xCols = 1;
                int xRows = 1;
                double xdX = 0;
                double xdY = 0;
                double xRowH = 1;
                double xColW = 1;

                string xBorder = "-";
                string xBlock = "-";

                gFont xFont = new gFont();

                // This is the text colour used when no FontID row is given; a FontID row replaces
                // both the font and the colour with the named font's values.
                int xColor = -16777216;

                // With these defaults, a block without a Style row keeps a 1 by 1 layout, and
                // DrawASDBlockText then has no writer to call for it.
                string xLevel1 = "-";
                string xLevel2 = "-";
                string xGrid = "-";

                string xStyle = "-";
                string xHeaders = "-";

                for (int i = 0; i < xItemDwgDetails1.Count; i++)
                {
                    if (xItemDwgDetails1[i].V1 == BlockName)
                    {
                        if (xItemDwgDetails1[i].V2 == "dX")
                        {
                            xdX = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "dY")
                        {
                            xdY = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "RowH")
                        {
                            xRowH = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "ColW")
                        {
                            xColW = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "Border Corner")
                        {
                            xBorder = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Block Corner")
                        {
                            xBlock = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Level1")
                        {
                            xLevel1 = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Level2")
                        {
                            xLevel2 = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Style")
                        {
                            xStyle = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Headers")
                        {
                            xHeaders = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "ShowGrid")
                        {
                            xGrid = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "FontID")
                        {
                            xFont = gFonts.GetByName(xItemDwgDetails1[i].V3);
                            xColor = xFont.Color;
                        }
                    }
                }

                // Style fixes the column count and the number of rows beyond the data rows. Chart
                // Type 1 has 12 columns and one header row; Types 2, 3 and 4 have 8, 10 and 7
                // columns and reserve two extra rows. These counts size the grid, so they must
                // match what the writer for that style draws.
                if (xStyle == "Chart Type 1")
                {
                    xCols = 12;
                    xRows = 1;
                }
                else if (xStyle == "Chart Type 2")
                {
                    xCols = 8;
                    xRows = 2;
                }
                else if (xStyle == "Chart Type 3")
                {
                    xCols = 10;
                    xRows = 2;
                }
                else if (xStyle == "Chart Type 4")
                {
                    xCols = 7;
                    xRows = 2;
                }
                
                List<gRepAreaDetails> xAsds = new List<gRepAreaDetails>();
                List<KXPoint> xPoints1 = new List<KXPoint>();
                List<KXPoint> xPoints2 = new List<KXPoint>();

                // Points are chosen by comparing each point's level number, as text, with the
                // Level1 and Level2 settings, so each setting must hold the number exactly as
                // ToString writes it.
                xPoints1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xLevel1);
                xPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xLevel2);

                double xAreaSum1 = 0;
                double xAreaSum2 = 0;

                List<gRepAreaDetails> xASDs = new List<gRepAreaDetails>();

                // If GetAreaLayer returns false, nothing is placed or drawn, yet the method still
                // reports true.
                if (gKXArea.GetAreaLayer(xPoints1, xPoints2, ref xAreaSum1, ref xAreaSum2, ref xASDs))
                {
                    for (int i = 0; i < xASDs.Count; i++)
                    {
                        // Example of the derived values: RL11 = 100, RL21 = 101.5, RL12 = 100 and
                        // RL22 = 100.5 give H1 = 1.5, H2 = 0.5 and AvgH = 1.0. AvgH is the plain
                        // mean of the two heights.
                        xASDs[i].Width = xASDs[i].OS2 - xASDs[i].OS1;
                        xASDs[i].H1 = xASDs[i].RL21 - xASDs[i].RL11;
                        xASDs[i].H2 = xASDs[i].RL22 - xASDs[i].RL12;
                        xASDs[i].AvgH = xASDs[i].H1 / 2 + xASDs[i].H2 / 2;
                    }
                    // Total rows are the data records plus the style's extra rows. For example,
                    // Chart Type 2 with 5 records gives 7 rows: the header, the start row and 5
                    // record rows.
                    xRows = xASDs.Count + xRows;

                    gPoint xGridInsertionPoint = new gPoint(mMinX, mMinY);
                    
                    gPoint xBlockInsertionPoint;

                    // The insertion point depends on the final row and column counts, the cell
                    // size, the offsets and both corner settings, so xRows must be complete before
                    // this call.
                    CalInsPtForDataBlock(xRows, xCols, xdX, xdY, xRowH, xColW, xBorder, xBlock, out xBlockInsertionPoint, 0);

                    // The grid is drawn only when ShowGrid is exactly "1"; the text is written
                    // either way.
                    if (xGrid == "1")
                    {
                        DrawGrid(xBlockInsertionPoint, xRows, xCols, xRowH, xColW, xFont, true);
                    }

                    DrawASDBlockText(xBlockInsertionPoint, BlockName, xRowH, xColW, xRows, xFont, xColor, xASDs, xStyle, xHeaders);
                    return true;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills a placed block with text by dispatching on style. A null font is replaced by a
        /// fixed default font. A null record list draws nothing and still returns true, and an
        /// unrecognised style also draws nothing.
        /// </summary>
        private static bool DrawASDBlockText(gPoint PI, string BlockName, double CellH, double CellW, int Rows, gFont xFont, int xColor, List<gRepAreaDetails> ASD, string xStyle, string xHeaders)
        {
            try
            {
                gPoint BP= new gPoint();

                if (xFont is null)
                {
                    xFont = new gFont("1", "-", 0.2, 90, 0, 0, "0.0", "Bot Left", "Bot Left", 6, "-", "-", "-", ":");
                }


                if (ASD == null)
                {
                    return true;
                }

                // These style strings must be the same ones AddASDBlock1 uses to size the grid;
                // otherwise the grid and the text will not line up.
                if (xStyle == "Chart Type 1")
                {
                    DrawASDBlockTextType1(PI, CellH, CellW, xFont, xColor, ASD, xHeaders);
                }
                else if (xStyle == "Chart Type 2")
                {
                    DrawASDBlockTextType2(PI, CellH, CellW, xFont, xColor, ASD, xHeaders);
                }
                else if (xStyle == "Chart Type 3")
                {
                    DrawASDBlockTextType3(PI, CellH, CellW, xFont, xColor, ASD, xHeaders);
                }
                else if (xStyle == "Chart Type 4")
                {
                    DrawASDBlockTextType4(PI, CellH, CellW, xFont, xColor, ASD, xHeaders);
                }




                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Chart Type 1 writer: one header row over one row per record, across twelve columns. The
        /// header string must split on commas into exactly twelve parts, or nothing is drawn and
        /// true is returned. Each cell is centred at x = PI.x + (col + 0.5) × CellW and y = PI.y +
        /// (row + 0.5) × CellH, with row 0 at the bottom.
        /// </summary>
        private static bool DrawASDBlockTextType1(gPoint PI, double CellH, double CellW, gFont xFont, int xColor, List<gRepAreaDetails> ASD, string xHeaders)
        {
            try
            {
                gPoint BP = new gPoint();

                string[] xHeader = xHeaders.Split(',');

                if(xHeader.Length !=12)
                { return true; }
                
                int Rows = ASD.Count;

                double xTotalCut = 0, xTotalFill = 0;
                
                // The header sits at row index Rows, and the records run downward from row Rows −
                // 1 to row 0. Example: 3 records put the header in row 3 and records 0, 1 and 2 in
                // rows 2, 1 and 0, filling the Rows + 1 grid rows that AddASDBlock1 reserved.
                BP.y = PI.y + Rows * CellH + CellH / 2;
                BP.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(xHeader[0], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(xHeader[1], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(xHeader[2], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2(xHeader[3], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 4 * CellW + CellW / 2;
                xDrawText2(xHeader[4], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2(xHeader[5], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2(xHeader[6], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2(xHeader[7], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 8 * CellW + CellW / 2;
                xDrawText2(xHeader[8], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 9 * CellW + CellW / 2;
                xDrawText2(xHeader[9], BP, xFont, xColor, 1, 1);
                
                BP.x = PI.x + 10 * CellW + CellW / 2;
                xDrawText2(xHeader[10], BP, xFont, xColor, 1, 1); 

                BP.x = PI.x + 11 * CellW + CellW / 2;
                xDrawText2(xHeader[11], BP, xFont, xColor, 1, 1);

                // Each record prints both offsets, the four levels, Width, H1, H2, AvgH, ACut and
                // AFill in columns 0 to 11, while its cut and fill are added to the totals.
                for (int i = 0; i < ASD.Count; i++)
                {
                    BP.y = PI.y + (Rows - i -1 ) * CellH + CellH / 2;
                    BP.x = PI.x + 0 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].OS1), BP, xFont, xColor, 1, 1);
                    BP.x = PI.x + 1 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].OS2), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 2 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL11), BP, xFont, xColor, 1, 1);
                    BP.x = PI.x + 3 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL12), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL21), BP, xFont, xColor, 1, 1);
                    BP.x = PI.x + 5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL22), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 6 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].Width), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 7 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].H1), BP, xFont, xColor, 1, 1);
                    BP.x = PI.x + 8 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].H2), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 9 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].AvgH), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 10 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].ACut), BP, xFont, xColor, 1, 1);
                    BP.x = PI.x + 11 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].AFill), BP, xFont, xColor, 1, 1);

                    xTotalCut += ASD[i].ACut;
                    xTotalFill += ASD[i].AFill;
                }

                // The totals row is centred half a cell below PI, below the reserved grid rows.
                // The label goes in column 9, and the sums, rounded to three decimals, go in
                // columns 10 and 11. With no records, only the header and zero totals appear.
                BP.y = PI.y - CellH / 2;
                BP.x = PI.x + 9 * CellW + CellW / 2;
                xDrawText2("Total ", BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 10 * CellW + CellW / 2;
                xDrawText2(Math.Round(xTotalCut,3).ToString(), BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 11 * CellW + CellW / 2;
                xDrawText2(Math.Round( xTotalFill,3).ToString(), BP, xFont, xColor, 1, 1);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Chart Type 2 writer: eight columns with exactly eight comma-separated headers. The start
        /// row shows OS1, RL11, RL21 and H1 of the first record, with "-" in the last four columns.
        /// Each later row shows OS2, RL12 and RL22 of record i, with its Width, H2, AvgH, ACut and
        /// AFill. An empty record list throws at ASD[0] after the header is drawn, and the method
        /// returns false.
        /// </summary>
        private static bool DrawASDBlockTextType2(gPoint PI, double CellH, double CellW, gFont xFont, int xColor, List<gRepAreaDetails> ASD, string xHeaders)
        {
            try
            {
                gPoint BP = new gPoint();

                string[] xHeader = xHeaders.Split(',');

                if (xHeader.Length != 8)
                { return true; }

                // Rows includes the start row. The header is therefore at row ASD.Count + 1, the
                // start row at ASD.Count, and record i at ASD.Count − 1 − i, the loop's Rows − i −
                // 2. Example: 5 records put the header in row 6, the start row in row 5 and the
                // records in rows 4 down to 0.
                int Rows = ASD.Count +1;

                double xTotalCut = 0, xTotalFill = 0;

                BP.y = PI.y + Rows * CellH + CellH / 2;
                BP.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(xHeader[0], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(xHeader[1], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(xHeader[2], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2(xHeader[3], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 4 * CellW + CellW / 2;
                xDrawText2(xHeader[4], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2(xHeader[5], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2(xHeader[6], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2(xHeader[7], BP, xFont, xColor, 1, 1);

                BP.y = PI.y + (Rows - 1) * CellH + CellH / 2;
                BP.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].OS1), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].RL11), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].RL21), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 4 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].H1) , BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                for (int i = 0; i < ASD.Count; i++)
                {
                    BP.y = PI.y + (Rows - i -2 ) * CellH + CellH / 2;
                    BP.x = PI.x + 0 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].OS2), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 1 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL12), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 2 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL22), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 3 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].Width), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].H2), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].AvgH), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 6 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].ACut), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 7 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].AFill), BP, xFont, xColor, 1, 1);


                    xTotalCut += ASD[i].ACut;
                    xTotalFill += ASD[i].AFill;
                }

                // The totals row is half a cell below PI, with the label in column 5. The sums are
                // printed as computed, without the three-decimal rounding used by Types 1 and 3.
                BP.y = PI.y - CellH / 2;
                BP.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2("Total ", BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2(xTotalCut.ToString(), BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2(xTotalFill.ToString(), BP, xFont, xColor, 1, 1);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Chart Type 3 writer: ten columns, and the header string needs at least ten
        /// comma-separated parts (any beyond ten are ignored). The row layout follows Type 2: a
        /// header, a start row from the first record, then one row per record. Heights, however,
        /// are split by sign across column pairs 4/5 and 6/7, with "0" written in the unused column
        /// of each pair.
        /// </summary>
        private static bool DrawASDBlockTextType3(gPoint PI, double CellH, double CellW, gFont xFont, int xColor, List<gRepAreaDetails> ASD, string xHeaders)
        {
            try
            {
                gPoint BP = new gPoint();

                string[] xHeader = xHeaders.Split(',');

                if (xHeader.Length < 10)
                { return true; }

                int Rows = ASD.Count + 1;

                double xTotalCut = 0, xTotalFill = 0;

                BP.y = PI.y + Rows * CellH + CellH / 2;
                BP.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(xHeader[0], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(xHeader[1], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(xHeader[2], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2(xHeader[3], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 4 * CellW + CellW / 2;
                xDrawText2(xHeader[4], BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2(xHeader[5], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2(xHeader[6], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2(xHeader[7], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 8 * CellW + CellW / 2;
                xDrawText2(xHeader[8], BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 9 * CellW + CellW / 2;
                xDrawText2(xHeader[9], BP, xFont, xColor, 1, 1);

                BP.y = PI.y + (Rows - 1) * CellH + CellH / 2;
                BP.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].OS1), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].RL11), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].RL21), BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                // In the start row, a negative H1 goes to column 4 with its sign kept, while a
                // zero or positive H1 goes to column 5; the other column shows "0".
                if (ASD[0].H1 < 0)
                {
                    BP.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[0].H1), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 5 * CellW + CellW / 2;
                    xDrawText2("0", BP, xFont, xColor, 1, 1);
                }
                else
                {
                    BP.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2("0", BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[0].H1), BP, xFont, xColor, 1, 1); 
                }

                BP.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 8 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                BP.x = PI.x + 9 * CellW + CellW / 2;
                xDrawText2("-", BP, xFont, xColor, 1, 1);

                for (int i = 0; i < ASD.Count; i++)
                {
                    BP.y = PI.y + (Rows - i - 2) * CellH + CellH / 2;
                    BP.x = PI.x + 0 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].OS2), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 1 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL12), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 2 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].RL22), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 3 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].Width), BP, xFont, xColor, 1, 1);

                    // Record rows put the magnitude of H2 in column 4 when H2 is negative, and in
                    // column 5 otherwise. Example: H2 = −0.4 gives "0.4" and "0", and H2 = 0 gives
                    // "0" and "0".
                    if (ASD[i].H2 < 0)
                    {
                        BP.x = PI.x + 4 * CellW + CellW / 2;
                        xDrawText2(Convert.ToString(Math.Abs(ASD[i].H2)), BP, xFont, xColor, 1, 1);

                        BP.x = PI.x + 5 * CellW + CellW / 2;
                        xDrawText2("0", BP, xFont, xColor, 1, 1);
                    }
                    else
                    {
                        BP.x = PI.x + 4 * CellW + CellW / 2;
                        xDrawText2("0", BP, xFont, xColor, 1, 1);

                        BP.x = PI.x + 5 * CellW + CellW / 2;
                        xDrawText2(Convert.ToString(Math.Abs(ASD[i].H2)), BP, xFont, xColor, 1, 1);
                    }

                    // AvgH is split the same way between columns 6 and 7, and the cut and fill
                    // values follow in columns 8 and 9.
                    if (ASD[i].AvgH < 0)
                    {
                        BP.x = PI.x + 6 * CellW + CellW / 2;
                        xDrawText2(Convert.ToString( Math.Abs(ASD[i].AvgH)), BP, xFont, xColor, 1, 1);

                        BP.x = PI.x + 7 * CellW + CellW / 2;
                        xDrawText2("0", BP, xFont, xColor, 1, 1);
                    }
                    else
                    {
                        BP.x = PI.x + 6 * CellW + CellW / 2;
                        xDrawText2("0", BP, xFont, xColor, 1, 1);

                        BP.x = PI.x + 7 * CellW + CellW / 2;
                        xDrawText2(Convert.ToString(Math.Abs(ASD[i].AvgH)), BP, xFont, xColor, 1, 1);
                    }


                    BP.x = PI.x + 8 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].ACut), BP, xFont, xColor, 1, 1);

                    BP.x = PI.x + 9 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[i].AFill), BP, xFont, xColor, 1, 1);


                    xTotalCut += ASD[i].ACut;
                    xTotalFill += ASD[i].AFill;
                }

                // The totals row is half a cell below PI, with the label in column 7 and the sums,
                // rounded to three decimals, in columns 8 and 9. An empty record list fails
                // earlier, at ASD[0], and returns false.
                BP.y = PI.y - CellH / 2;
                BP.x = PI.x + 7 * CellW + CellW / 2;
                xDrawText2("Total ", BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 8 * CellW + CellW / 2;
                xDrawText2(Math.Round(xTotalCut,3).ToString(), BP, xFont, xColor, 1, 1);
                BP.x = PI.x + 9 * CellW + CellW / 2;
                xDrawText2(Math.Round(xTotalFill,3).ToString(), BP, xFont, xColor, 1, 1);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
