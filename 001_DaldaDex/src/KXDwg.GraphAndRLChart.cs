/*
 * Draws the plotting area of a drawing into the active layout: the scaled extents, the grid, the
 * border and its optional markers, the RL chart tables and the stacked bottom text rows. All
 * methods share static state of the partial class. That state is the extents
 * mMinX/mMaxX/mMinY/mMaxY, the scale factors mHS/mVS, and the bottom-row settings mBoxFlag,
 * mSideMargin, mShowOS and mOSDist. xSetParamBTRBox fills those settings, so it has to run before
 * AddBorderAndGraph and AddBottomTextRows for them to take effect. AddBottomTextRows then lowers
 * mMinY once per row, so each row is placed under the previous one. Exceptions are caught inside
 * each method: void methods stop silently, and bool methods return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using DaldaDex;

namespace DaldaDex
{
    public partial class KXDwg
    {
        /// <summary>
        /// Draws four optional sets of grid lines and the Y-axis labels inside the already scaled
        /// extents. Spacings come from the settings row and are multiplied by mHS or mVS, so the
        /// settings are in drawing units while the loops run in scaled coordinates. Any conversion
        /// error ends drawing at that point, and lines already added stay in the layout.
        /// </summary>
        private static void DrawGraph(KXDwgDetails xItemDwgDetail)
        {
            try
            {
                gPoint P1;
                gPoint P2;

                int aColor = -1;

                // H major lines
                double aHDist = Convert.ToDouble(xItemDwgDetail.V2);
                // A spacing of zero or less skips this set entirely, so a negative or blank
                // spacing never starts a loop.
                if (aHDist > 0)
                {
                    aColor = Convert.ToInt32(xItemDwgDetail.V5);
                    // Example: mMinX 0, mMaxX 50, spacing 10, mHS 1 gives vertical lines at 0, 10,
                    // 20, 30 and 40. The line at mMaxX is not drawn because the test is strict;
                    // the border supplies it.
                    for (double X = mMinX; X < mMaxX; X += aHDist * mHS)
                    {
                        P1 = new gPoint(X, mMinY);
                        P2 = new gPoint(X, mMaxY);
                        xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    }
                }
                // H minor lines
                aHDist = Convert.ToDouble(xItemDwgDetail.V1);
                if (aHDist > 0)
                {
                    aColor = Convert.ToInt32(xItemDwgDetail.V6);
                    for (double X = mMinX; X < mMaxX; X += aHDist * mHS)
                    {
                        P1 = new gPoint(X, mMinY);
                        P2 = new gPoint(X, mMaxY);
                        xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    }
                }
                // V major lines
                double aVDist = Convert.ToDouble(xItemDwgDetail.V10);
                // The "V" sets step along Y and so draw horizontal lines across the full width,
                // using mVS instead of mHS.
                if (aVDist > 0)
                {
                    aColor = Convert.ToInt32(xItemDwgDetail.V12);
                    for (double Y = mMinY; Y < mMaxY; Y += aVDist * mVS)
                    {
                        P1 = new gPoint(mMinX, Y);
                        P2 = new gPoint(mMaxX, Y);
                        xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    }
                }
                // V minor lines
                aVDist = Convert.ToDouble(xItemDwgDetail.V11);
                if (aVDist > 0)
                {
                    aColor = Convert.ToInt32(xItemDwgDetail.V13);
                    for (double Y = mMinY; Y < mMaxY; Y += aVDist * mVS)
                    {
                        P1 = new gPoint(mMinX, Y);
                        P2 = new gPoint(mMaxX, Y);
                        xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    }
                }
                // Draw Y Axis Text
                gFont aFont = gFonts.GetByName(xItemDwgDetail.xID, "KX-General");
                aColor = aFont.Color;
                aFont.Oritentation = 0;
                aFont.HorAln = "Right";
                double aStep = Convert.ToDouble(xItemDwgDetail.V3);
                // A step below 0.001, including zero, is replaced by 1 so the label loop always
                // advances.
                if (aStep < 0.001) { aStep = 1; }

                for (double Y = mMinY; Y < mMaxY; Y = Y + aStep * mVS)
                {
                    P1 = new gPoint(mMinX - aFont.Size, Y);
                    // Labels show Y divided by mVS, so they read in drawing units. With mVS 2, the
                    // line at scaled Y 20 is labelled "10". Labels sit one font size left of the
                    // graph's left edge.
                    xDrawText2(Convert.ToString(Y / mVS), P1, aFont, aColor);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Sets up the graph area and then draws it in a fixed order. It resets the extents, scales
        /// them, draws the grid, draws the border, and adds the optional centre line, datum marker
        /// and offset ticks. It reads the "SetUpGraph" settings row, which may be absent.
        /// </summary>
        private static void AddBorderAndGraph()
        {
            try
            {
                double aBorderChange = 1;
                double aGraphChange = 1;
                int aColor = -16777216;
                // If there is no "SetUpGraph" row, the border and graph changes stay 1, an empty
                // gFont is used, and the centre line and datum are skipped because of the
                // null-conditional checks.
                KXDwgDetails aItemDwgDetail = DwgDetails.GetNonTypeItem("SetUpGraph");

                gFont aFont = new gFont();

                if (aItemDwgDetail != null)
                {
                    aBorderChange = Convert.ToDouble(aItemDwgDetail.V1);
                    double aGraphHorChange = Convert.ToDouble(aItemDwgDetail.V11);
                    aGraphChange = Convert.ToDouble(aItemDwgDetail.V3);

                    aFont = gFonts.GetByName(aItemDwgDetail.xID, "KX-General");
                }
                // ResetMinMaxXY works on unscaled values, and the multiplication that follows
                // converts the extents to drawing coordinates. DrawGraph, the border and every
                // later method assume this scaling has already happened.
                ResetMinMaxXY(aBorderChange, aGraphChange);
                mMinX *= mHS;
                mMaxX *= mHS;
                mMinY *= mVS;
                mMaxY *= mVS;

                DrawGraph(aItemDwgDetail);

                gPoint P1 = new gPoint(mMinX, mMinY, 0);
                gPoint P2 = new gPoint(mMinX, mMaxY, 0);
                // The "BTR" settings row decides whether the top and right edges are drawn. The
                // left and bottom edges are always drawn.
                bool DrawBorder = xSetFlagDrawBorder();

                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                P1.x = mMaxX;
                P1.y = mMaxY;
                // Draws the top edge, from (mMaxX, mMaxY) to (mMinX, mMaxY).
                if (DrawBorder) { xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20"); }

                P2.x = mMaxX;
                P2.y = mMinY;
                // Draws the right edge, from (mMaxX, mMaxY) down to (mMaxX, mMinY).
                if (DrawBorder) { xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20"); }

                P1.x = mMinX;
                P1.y = mMinY;
                // Draws the bottom edge, from (mMinX, mMinY) to (mMaxX, mMinY).
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                if (aItemDwgDetail?.V8 == "1")
                {
                    xDrawCL();
                }

                if (aItemDwgDetail?.V9 == "1")
                {
                    DrawDatum(aFont);
                }

                // mShowOS is set by xSetParamBTRBox, so the offset ticks appear only if that
                // method ran first and found V4 equal to "1".
                if (mShowOS)
                {
                    DrawOS(aFont);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds a vertical line at X = 0 over the full graph height, using the "CENTER" line type
        /// and pen colour index 6. The active line type and pen colour are left set on the document
        /// after the call.
        /// </summary>
        private static void xDrawCL()
        {
            try
            {
                mDocument.ActiveLineType = mDocument.LineTypes.FindName("CENTER");
                mDocument.ActivePenColor.ColorIndex = 6;
                vdLine aLine = new vdLine(mDocument,
                    new gPoint(0, mMinY, 0), new gPoint(0, mMaxY, 0));
                mDocument.ActiveLayOut.Entities.AddItem(aLine);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a datum marker to the left of the graph's bottom-left corner, sized by the font
        /// size s. A horizontal line runs left from (mMinX, mMinY) to X2 = mMinX - mSideMargin + s.
        /// A triangle then has its apex at X2 on that line and its top corners at X2 - s and X2 +
        /// s, one s higher. Example: mMinX 0, mSideMargin 10, s 1 gives a line to -9 and a triangle
        /// with its top from -10 to -8.
        /// </summary>
        private static void DrawDatum(gFont xFont)
        {
            try
            {
                int aColor = -16777216; // Black;
                double aChange = xFont.Size;

                double X1 = mMinX;
                double Y1 = mMinY;

                double X2 = X1 - mSideMargin + aChange;
                double Y2 = Y1;

                gPoint P1 = new gPoint(X1, Y1, 0);
                gPoint P2 = new gPoint(X2, Y2, 0);

                // Horizontal
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                // Vertical
                double X3 = X2 + aChange;
                double Y3 = Y2 + aChange;
                P1 = new gPoint(X3, Y3, 0);
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                double X1_NEW = X3 - 2 * aChange;
                double Y1_NEW = Y3;
                P1 = new gPoint(X1_NEW, Y1_NEW, 0);
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                // Horizontal Bottom
                X2 = X1_NEW + 2 * aChange;
                Y2 = Y1_NEW;
                P2 = new gPoint(X2, Y2, 0);
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                // The datum value is mMinY divided by mVS, in drawing units. It is written at the
                // triangle's top-left corner, left aligned, with the ".00" format.
                string aText = "Datum : " + (mMinY / mVS).ToString();

                aColor = xFont.Color;
                xDrawText3(aText, P1, "Left", xFont.VerAln, xFont.Size, xFont.Oritentation, aColor, xFont.dX, xFont.dY, xFont.Prefix, xFont.Suffix, ".00");

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Draws offset ticks along the bottom edge, each one font size tall, spaced mOSDist apart
        /// in scaled coordinates. Ticks go outward from X = 0 in both directions.
        /// </summary>
        private static void DrawOS(gFont xFont)
        {
            try
            {
                int aColor = xFont.Color;

                double Y1 = mMinY;
                // The positive loop includes X = 0. The negative loop starts one step left of
                // zero, so zero is never drawn twice. xSetParamBTRBox keeps mOSDist at 0.1 or
                // more, so both loops advance.
                double Y2 = mMinY + xFont.Size;

                // Positive
                for (double X = 0; X < mMaxX; X = X + mOSDist)
                {
                    gPoint P1 = new gPoint(X, Y1, 0);
                    gPoint P2 = new gPoint(X, Y2, 0);
                    xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    // The label is X divided by mHS, in drawing units. With mOSDist 5 and mHS 2,
                    // the ticks are labelled 0, 2.5, 5 and so on.
                    xDrawText3(Convert.ToString(X / mHS), P1, "Center", "Bot", xFont.Size, 0, aColor, 0, xFont.Size, xFont.Prefix, xFont.Suffix, "0.##");
                }
                // Negative
                for (double X = -mOSDist; X > mMinX; X = X - mOSDist)
                {
                    gPoint P1 = new gPoint(X, Y1, 0);
                    gPoint P2 = new gPoint(X, Y2, 0);
                    xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");
                    xDrawText3(Convert.ToString(X / mHS), P1, "Center", "Bot", xFont.Size, 0, aColor, 0, xFont.Size, xFont.Prefix, xFont.Suffix, "0.##");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns true only when the "BTR" settings row exists and its V1 is exactly "1". A
        /// missing row or any exception gives false.
        /// </summary>
        private static bool xSetFlagDrawBorder()
        {
            try
            {
                var aDD = DwgDetails.GetNonTypeItem("BTR");
                if (aDD == null) { return false; }
                if (aDD.V1 == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Lays out and writes one RL chart table from its cells. Each cell's RowNo and ColNo set
        /// its place: row 0 is the top row, and column 0 uses width W1 while all other columns use
        /// width W. CalInsPtForDataBlock gives the bottom-left insertion point. Returns false only
        /// if something throws.
        /// </summary>
        private static bool DrawRLChart(List<KXDwgDetails1> xDwgDetails1, List<KX3ColTable> xThreeColTables)
        {
            try
            {
                gPoint P1 = new gPoint(mMinX, mMinY);

                double aMHChange = 0;
                double aMVChange = 0;
                double aWChange = 1;
                double aW1Change = 1;
                double aHChange = 1;
                string aBlockConnection = "";
                string aBorderConnection = "";
                bool ShowGrid = true;
                string aFontID = "KX-RL Chart";

                // The sizes and corner settings come from the chart's own settings rows.
                // GetRLChartDwgDetails1 resets every out value, so the initial values assigned
                // above are always replaced.
                GetRLChartDwgDetails1(xDwgDetails1, out aMHChange, out aMVChange,
                    out aWChange, out aW1Change, out aHChange, out aBlockConnection, out aBorderConnection,
                    out ShowGrid, out aFontID);

                gFont aFont = gFonts.GetByName(aFontID, "KX-RL Chart");
                int aColor = aFont.Color;

                // Find Row and Columns
                int aMaxRows = 1;
                int aMaxColumns = 1;
                // The table size is the highest RowNo and ColNo plus one, which counts row and
                // column 0. Example: cells up to row 3 and column 4 give 4 rows and 5 columns. An
                // empty list still gives 2 by 2.
                for (int j = 0; j < xThreeColTables.Count; j++)
                {
                    if (xThreeColTables[j].RowNo > aMaxRows) { aMaxRows = xThreeColTables[j].RowNo; }
                    if (xThreeColTables[j].ColNo > aMaxColumns) { aMaxColumns = xThreeColTables[j].ColNo; }
                }
                aMaxRows += 1;
                aMaxColumns += 1;

                // The last argument is the extra width of the first column over the others, W1 -
                // W.
                CalInsPtForDataBlock(aMaxRows, aMaxColumns, aMHChange, aMVChange, aHChange, aWChange, aBlockConnection,
                   aBorderConnection, out P1, aW1Change - aWChange
                   );
                
                if (ShowGrid)
                {
                    DrawGridRLC(P1, aMaxRows, aMaxColumns, aHChange, aWChange, aW1Change, aFont);
                }
                for (int j = 0; j < xThreeColTables.Count; j++)
                {
                    gPoint P2 = new gPoint();
                    // Rows count down from the top. With 4 rows and H 2, row 0 is centred at P1.y
                    // + 7 and row 3 at P1.y + 1.
                    P2.y = P1.y + (aMaxRows - xThreeColTables[j].RowNo) * aHChange - aHChange / 2;
                    if (xThreeColTables[j].ColNo == 0)
                    {
                        // Column 0 is centred in the first, wider column. Column c is centred at
                        // W1 + (c - 1) * W + W / 2; for example, W1 6, W 4 and column 2 give 12.
                        P2.x = P1.x + aW1Change / 2;
                    }
                    else
                    {
                        P2.x = P1.x + aW1Change + (xThreeColTables[j].ColNo - 1) * aWChange + aWChange / 2;
                    }

                    xDrawText2(xThreeColTables[j].Value, P2, aFont, aColor);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws every RL chart named in the type settings. Settings rows with xItem "RLChart" are
        /// grouped by their V1 chart name, and each group is drawn against the chart with the same
        /// xName. Returns true when there are no such rows.
        /// </summary>
        public static bool AddRLChartBlock()
        {
            try
            {
                var aItems = mTypeDwgDetails1.FindAll(p => p.xItem == "RLChart");
                if (aItems.Count == 0)
                {
                    return true;
                }

                // Each distinct name is handled once, with all of its settings rows passed
                // together, so one chart can have several setting keys.
                List<string> aRLChartNames = aItems.Select(p => p.V1).Distinct().ToList();
                for (int i = 0; i < aRLChartNames.Count; i++)
                {
                    string aName = aRLChartNames[i];
                    var RLChartDwgDetails = aItems.FindAll(p => p.V1 == aName);
                    var aRLChart = KXRLCharts.GetList().Find(p => p.xName == aName);
                    // A name with no matching chart is skipped without error. The results of
                    // AddRLChartBlock1 are not checked.
                    if (aRLChart != null)
                    {
                        AddRLChartBlock1(RLChartDwgDetails, aRLChart);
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
        /// Builds the cell list for one chart and draws it. The bool results of the two calls are
        /// not checked, so this returns true unless one of them throws.
        /// </summary>
        private static bool AddRLChartBlock1(List<KXDwgDetails1> xDwgDetail1,
            KXRLChart xRLChart)
        {
            try
            {
                List<KX3ColTable> aThreeColTables = new List<KX3ColTable>();

                GetRLChartData(xRLChart, out aThreeColTables);

                DrawRLChart(xDwgDetail1, aThreeColTables);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the cells of an RL chart. The header row lists every distinct offset in ascending
        /// order, and each level listed in the chart's comma-separated V1 gets a row of highest
        /// RLs. The out list is created before the try block, so callers always receive a list,
        /// even if the method fails partway.
        /// </summary>
        private static bool GetRLChartData(KXRLChart xRLChart, out List<KX3ColTable> xThreeColTables)
        {
            xThreeColTables = new List<KX3ColTable>();

            try
            {
                var aLevels = xRLChart.V1.Split(',');
                List<double> aUniqueOS = new();

                List<double> aLevelOS = new();
                // Offsets come from two sources. The first listed level supplies the offsets
                // chosen by ProcessRLChartsGetOffset1, either its own point offsets or a
                // separately entered list. Every level then adds the offsets of its own points.
                List<double> aOffSetOS = new();
                // Get Level Offsets. If no then get Separately entered offsets
                if (!ProcessRLChartsGetOffset1(xRLChart, ref aLevelOS, aLevels[0]))
                {
                    return false;
                }

                for (int i = 0; i < aLevels.Length; i++)
                {
                    if (!ProcessRLChartsGetOffset2(xRLChart, ref aOffSetOS, aLevels[i]))
                    {
                        return false;
                    }
                }
                //Get unique offsets
                aUniqueOS = aLevelOS.Distinct().ToList();
                // Union of both sources without duplicates. Example: {-5, 0, 5} from the first
                // source and {-5, 0, 2.5, 5} from the levels give the sorted list {-5, 0, 2.5, 5}.
                aUniqueOS.AddRange(aOffSetOS.Except(aUniqueOS).ToList());
                aUniqueOS.Sort();

                // The corner cell holds the caption. Each offset header is rounded to 2 decimals
                // for display only; level rows match points on the unrounded values.
                xThreeColTables.Add(new KX3ColTable(0, 0, "", "Levels \\ OS"));
                for (int i = 0; i < aUniqueOS.Count; i++)
                {
                    xThreeColTables.Add(new KX3ColTable(i + 1, 0, "", Convert.ToString(Math.Round(aUniqueOS[i], 2))));
                }
                for (int i = 0; i < aLevels.Length; i++)
                {
                    ProcessRLChartLevel(xRLChart, aUniqueOS,
                        aLevels[i], ref xThreeColTables, i + 1);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads an RL chart's layout settings from rows where V2 is the key and V3 is the value.
        /// When a key repeats, the last row wins. A missing key gives 0 for the sizes and offsets,
        /// "-" for the corners, true for ShowGrid and "100001" for the font id.
        /// </summary>
        private static void GetRLChartDwgDetails1(List<KXDwgDetails1> xDwgDetails1, out double dX, out double dY,
            out double W, out double W1, out double H, out string BorderConnection, out string BlockConnection,
            out bool ShowGrid, out string FontID)
        {
            dX = 0; dY = 0;
            W = 0; W1 = 0;
            H = 0; BorderConnection = "-"; BlockConnection = "-";
            ShowGrid = true;
            FontID = "100001";
            try
            {
                // A value that fails to convert stops the loop, and the values read up to that row
                // are kept.
                for (int i = 0; i < xDwgDetails1.Count; i++)
                {
                    if (xDwgDetails1[i].V2 == "Block Corner") { BlockConnection = xDwgDetails1[i].V3; }
                    if (xDwgDetails1[i].V2 == "Border Corner") { BorderConnection = xDwgDetails1[i].V3; }
                    if (xDwgDetails1[i].V2 == "Height") { H = Convert.ToDouble(xDwgDetails1[i].V3); }
                    if (xDwgDetails1[i].V2 == "Width") { W = Convert.ToDouble(xDwgDetails1[i].V3); }
                    if (xDwgDetails1[i].V2 == "Width1") { W1 = Convert.ToDouble(xDwgDetails1[i].V3); }
                    if (xDwgDetails1[i].V2 == "dX") { dX = Convert.ToDouble(xDwgDetails1[i].V3); }
                    if (xDwgDetails1[i].V2 == "dY") { dY = Convert.ToDouble(xDwgDetails1[i].V3); }
                    if (xDwgDetails1[i].V2 == "ShowGrid") { ShowGrid = xDwgDetails1[i].V3 == "1"; }
                    if (xDwgDetails1[i].V2 == "FontID") { FontID = xDwgDetails1[i].V3; }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds one level's row to the chart. Column 0 holds the level's name; each offset column
        /// holds the highest Z among the points returned for that level at that offset, rounded to
        /// 3 decimals. Offsets with no point leave their cell absent.
        /// </summary>
        private static bool ProcessRLChartLevel(KXRLChart xRLChart, List<double> xOS, string xLevelNo,
            ref List<KX3ColTable> xThreeColTables, int xRowNo)
        {
            try
            {
                List<KXPoint> aPoints = new List<KXPoint>();
                KXFunctions.ProcessRLChartLevelSingle(mCh, xRLChart, xOS, xLevelNo,
                                                ref aPoints);

                KXLevel aLevel = KXLevels.GetByNo(Convert.ToInt32(xLevelNo));
                xThreeColTables.Add(new KX3ColTable(0, xRowNo, "", aLevel.xName));

                for (int i = 0; i < xOS.Count; i++)
                {
                    // Matching uses exact double equality, so a point fills a column only when its
                    // OS is exactly the value in the offset list.
                    var aPts = aPoints.FindAll(p => p.OS == xOS[i]);

                    if (aPts.Count > 0)
                    {
                        // After sorting by Z ascending, the last element is the highest point at
                        // that offset.
                        aPts = aPts.OrderBy(p => p.Z).ToList();
                        xThreeColTables.Add(new KX3ColTable(i + 1, xRowNo, "", Convert.ToString(Math.Round(aPts[aPts.Count - 1].Z, 3))));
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
        /// Adds the offsets for the first level to xOS1. When V5 converts to true, these are the
        /// offsets of every point on that line number. Otherwise, each comma-separated entry of V6
        /// is resolved through KXParameters.GetValue for the current chainage mCh. Returns false if
        /// anything throws.
        /// </summary>
        private static bool ProcessRLChartsGetOffset1(KXRLChart xRLChart, ref List<double> xOS1, string xLevel)
        {
            try
            {
                if (Convert.ToBoolean(xRLChart.V5))
                {
                    // Get Points from Level
                    List<KXPoint> aPoints = new();
                    KXCS.GetPointsForLineNo(Convert.ToInt32(xLevel), out aPoints);
                    for (int i = 0; i < aPoints.Count; i++)
                    {
                        xOS1.Add(aPoints[i].OS);
                    }
                }
                else if (!Convert.ToBoolean(xRLChart.V5))
                {
                    string[] aOSs =  xRLChart.V6.Split(',');
                    if (aOSs.Length == 0) { return true; }
                    for (int i = 0; i < aOSs.Length; i++)
                    {
                        var aVal = KXParameters.GetValue(aOSs[i], mCh);
                        xOS1.Add(aVal);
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
        /// Adds the offset of every point on the given line number to xOS2, keeping duplicates;
        /// GetRLChartData removes them later.
        /// </summary>
        private static bool ProcessRLChartsGetOffset2(KXRLChart xRLChart, ref List<double> xOS2, string xLevel)
        {
            try
            {
                // Get Points from Level
                List<KXPoint> aPoints = new();
                KXCS.GetPointsForLineNo(Convert.ToInt32(xLevel), out aPoints);
                for (int i = 0; i < aPoints.Count; i++)
                {
                    xOS2.Add(aPoints[i].OS);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the bottom text rows under the graph in ascending order of their row number, V1.
        /// The first settings row of each group supplies the row type V2, the height V8, the title
        /// V6 and the font. Most types lower mMinY by the height before drawing, so each row sits
        /// below the one drawn before it.
        /// </summary>
        private static bool AddBottomTextRows()
        {
            try
            {
                List<KXDwgDetails> aBTRDwgDetails = mTypeDwgDetails.FindAll(p => p.xItem == "BotTextRow");
                if (aBTRDwgDetails.Count == 0)
                {
                    return true;
                }
                
                // Collects the distinct row numbers; the sort fixes the top-to-bottom drawing
                // order.
                List<int> aLiineNos = new();
                for (int i = 0; i < aBTRDwgDetails.Count; i++)
                {
                    if (!aLiineNos.Contains(Convert.ToInt32(aBTRDwgDetails[i].V1)))
                    {
                        aLiineNos.Add(Convert.ToInt32(aBTRDwgDetails[i].V1));
                    }
                }
                aLiineNos.Sort();

                double aYOS = 0;
                for (int j = 0; j < aLiineNos.Count; j++)
                {
                    List<gPoint> aBTRPts = new List<gPoint>();
                    // Groups are matched by the number's text form, so a V1 must read exactly as
                    // the integer would print for its row to be found.
                    var aItemDetails = aBTRDwgDetails.FindAll(p => p.V1 == aLiineNos[j].ToString());
                    aYOS = Convert.ToDouble(aItemDetails[0].V8);
                    gFont aFont = gFonts.GetByName(aItemDetails[0].xID, "KX-BTR");

                    if (aItemDetails[0].V2 == "Level-RLs")
                    {
                        GetBTRValuesForLevelRL(aItemDetails, out aBTRPts);
                        // When V5 is "1" and the row has no values, the row is skipped before
                        // mMinY changes, so it takes up no space.
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Level-OffSets")
                    {
                        GetBTRValuesForLevelOffSet(aItemDetails, out aBTRPts);
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Level-Height")
                    {
                        GetBTRValuesForLevelHeight(aItemDetails, out aBTRPts);
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Point-Height")
                    {
                        GetBTRValuesForPointHeight(aItemDetails, out aBTRPts);
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Point-RLs")
                    {
                        GetBTRValuesForPointsRL(aItemDetails, out aBTRPts);
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Point-OffSets")
                    {
                        GetBTRValuesForPointsOffSet(aItemDetails, out aBTRPts);
                        if (aItemDetails[0].V5 == "1" && aBTRPts.Count == 0) { continue; }
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Ht-Cut-Fill")
                    {
                        // For the cut and fill types, the space is reserved here and the callee
                        // does all of the drawing with the given font and height.
                        mMinY -= aYOS;
                        GetBTRValuesForLevelCutFill(aItemDetails, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Ht-Cut-Fill-1")
                    {
                        mMinY -= aYOS;
                        GetBTRValuesForLevelCutFill_1(aItemDetails, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Text")
                    {
                        // The "Text" and "Area-SD" types do not lower mMinY here. Types not listed
                        // are skipped and take no space.
                        GetBTRValuesForText(aItemDetails, aFont, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Area-SD1")
                    {
                        GetBTRValuesForAreaSD(aItemDetails, aFont, 1, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Area-SD2")
                    {
                        GetBTRValuesForAreaSD(aItemDetails, aFont, 2, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Area-SD3")
                    {
                        GetBTRValuesForAreaSD(aItemDetails, aFont, 3, aYOS);
                    }
                    else if (aItemDetails[0].V2 == "Area-SD5")
                    {
                        GetBTRValuesForAreaSD(aItemDetails, aFont, 5, aYOS);
                    }

                    // A "Blank" row reserves its height and draws only the border and title,
                    // because its point list is still empty.
                    if (aItemDetails[0].V2 == "Blank")
                    {
                        mMinY -= aYOS;
                        DrawBTRText(aBTRPts, aItemDetails[0].V6, aFont, aYOS);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private static void xSetParamBTRBox()
        {
            // Defaults are set before the lookup, so a missing "BTR" row gives no box and a side
            // margin of 1. mShowOS and mOSDist are changed only when the row exists.
            mBoxFlag = false;
            mSideMargin = 1;
            try
            {
                var aDD = DwgDetails.GetNonTypeItem("BTR");
                if (aDD == null) { return; }

                if (aDD.V2 == "1")
                {
                    mBoxFlag = true;
                }
                else
                {
                    mBoxFlag = false;
                }
                mSideMargin = Convert.ToDouble(aDD.V3);

                mShowOS = false;
                if (aDD.V4 == "1")
                {
                    mShowOS = true;
                }

                // If parsing fails, mOSDist becomes 0 and is then raised to 1. Example: "0.05"
                // becomes 1, and "2.5" stays 2.5.
                double.TryParse(aDD.V5, out mOSDist);
                if (mOSDist < 0.1) { mOSDist = 1; }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Draws one bottom row, which spans from mMinY up to mMinY + xBotMargin. It draws the line
        /// at the row's lower edge, an optional box with a title cell of width mSideMargin left of
        /// the graph, the values spread along X, and the comma-separated title lines.
        /// </summary>
        private static bool DrawBTRText(List<gPoint> xBTRPt, string RowTitle, gFont xFont,
                double xBotMargin)
        {
            try
            {
                int aColor = -16777216; // Black;
                double mPreX = -1e16;
                double X;
                string aPreText = "";
                
                // Draw Top Border
                gPoint P1 = new gPoint(mMinX, mMinY);
                // The line runs across the full graph width at the current mMinY, which the caller
                // has already lowered by this row's height.
                gPoint P2 = new gPoint(mMaxX, mMinY);
                xDrawLine(P1, P2, aColor, 1, 1, "SOLID", "LW_20");

                // The box outlines the row from mMinX to mMaxX, plus a title cell from mMinX -
                // mSideMargin to mMinX, all in black.
                if (mBoxFlag)
                {
                    gPoint P3 = new gPoint(mMinX, mMinY);
                    gPoint P4 = new gPoint(mMinX, mMinY + xBotMargin);
                    xDrawLine(P3, P4, aColor, 1, 1, "SOLID", "LW_20");
                    P3 = new gPoint(P4.x - mSideMargin, P4.y);
                    xDrawLine(P3, P4, aColor, 1, 1, "SOLID", "LW_20");
                    P4 = new gPoint(P3.x, P4.y - xBotMargin);
                    xDrawLine(P3, P4, aColor, 1, 1, "SOLID", "LW_20");
                    P3 = new gPoint(P1.x, P1.y);
                    xDrawLine(P3, P4, aColor, 1, 1, "SOLID", "LW_20");
                    P3 = new gPoint(P2.x, P2.y + xBotMargin);
                    xDrawLine(P2, P3, aColor, 1, 1, "SOLID", "LW_20");
                }

                aColor = xFont.Color;
                // Sorting by offset lets the overlap check below compare each value with its left
                // neighbour. Reassigning the parameter leaves the caller's list unchanged.
                xBTRPt = xBTRPt.OrderBy(p => p.x).ToList();

                // Draw Texts in the Bottom Row
                for (int j = 0; j < xBTRPt.Count; j++)
                {
                    string aText = Convert.ToString(xBTRPt[j].y);
                    X = xBTRPt[j].x;
                    // A different value closer than 1.1 font sizes to the previous one is pushed
                    // right, and the push carries on to later values. Example: size 1, previous at
                    // 10, next at 10.5 gives 11.1. Identical text is left in place.
                    if (X < mPreX + 1.1 * xFont.Size && aText != aPreText)
                    {
                        X = mPreX + 1.1 * xFont.Size;
                    }
                    // Point x values are in drawing units, so they are scaled by mHS here. The
                    // text sits one font size above the row's lower edge.
                    P1 = new gPoint(X * mHS, mMinY + xFont.Size);

                    xDrawText2(aText, P1, xFont, xFont.Color);
                    mPreX = X;
                    aPreText = aText;
                }

                // Draw Title in Bottom Row
                P2 = new gPoint(mMinX, mMinY + xBotMargin);
                // Orientation, dX and horizontal alignment are saved before being changed for the
                // titles and restored afterwards, because the font object is shared with other
                // drawing calls.
                double tOri = xFont.Oritentation;
                double tDX = xFont.dX;
                string tHorAln = xFont.HorAln;

                xFont.Oritentation = 0;
                xFont.dX = -1 * xFont.Size;

                xFont.HorAln = "Right";
                xFont.VerAln = "Center";
                var aArray = RowTitle.Split(',');

                // The title lines are spaced evenly down from the row's top. Example: height 3 and
                // two lines give a spacing of 1, so the lines sit at mMinY + 2 and mMinY + 1.
                var aYOS = xBotMargin / (aArray.Length + 1);
                for (int j = 0; j < aArray.Length; j++)
                {
                    P2.y = P2.y - aYOS;
                    xDrawText2(aArray[j], P2, xFont, aColor);
                }
                xFont.Oritentation = tOri;
                xFont.dX = tDX;
                xFont.HorAln = tHorAln;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private static bool GetBTRValuesForLevelRL(List<KXDwgDetails> xDwgDetails, out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {
                // For each settings row, V3 with its first four characters removed must equal a
                // point's LvNo as text. Every point on that level contributes its offset as x and
                // its Z as the value to print. A V3 shorter than four characters throws, and the
                // method returns false with the points gathered so far.
                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    // Get Points at Particular Level
                    List<KXPoint> aKXPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetails[i].V3.Remove(0, 4));
                    if (aKXPoints != null)
                    {
                        // SB : Data Crunching
                        for (int k = 0; k < aKXPoints.Count; k++)
                        {
                            RetPoints.Add(
                                new gPoint(aKXPoints[k].OS, aKXPoints[k].Z));
                        }
                        // SE : Data Crunching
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
        /// Same level selection as GetBTRValuesForLevelRL, but the value printed at each point is
        /// its own offset.
        /// </summary>
        private static bool GetBTRValuesForLevelOffSet(List<KXDwgDetails> xDwgDetails, 
            out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {
                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    // Get Points at Particular Level
                    List<KXPoint> aKXPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetails[i].V3.Remove(0, 4));
                    if (aKXPoints != null)
                    {
                        // SB : Data Crunching
                        for (int k = 0; k < aKXPoints.Count; k++)
                        {
                            RetPoints.Add(
                                new gPoint(aKXPoints[k].OS, aKXPoints[k].OS));
                        }
                        // SE : Data Crunching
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
        /// For each settings row, looks up the two point numbers in V3 and V4 and prints the
        /// absolute Z difference at the first point's offset. Example: Z values 12.5 and 10 give
        /// 2.5. A pair with either point missing is skipped.
        /// </summary>
        private static bool GetBTRValuesForPointHeight(List<KXDwgDetails> xDwgDetails,
            out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {
                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    // Get Points at Particular Level
                    KXPoint aPoint, bPoint;
                    KXCS.GetPointFromNo(xDwgDetails[i].V3, out aPoint);
                    KXCS.GetPointFromNo(xDwgDetails[i].V4, out bPoint);
                    if (aPoint != null && bPoint != null) 
                    {
                        RetPoints.Add(
                           new gPoint(aPoint.OS, Math.Abs(aPoint.Z - bPoint.Z)));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
