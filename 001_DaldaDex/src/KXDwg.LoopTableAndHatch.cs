/*
 * Draws text tables, hatched fills and block inserts into the shared drawing document. For the
 * loop table, settings rows tagged "ASDLoopBlock" are grouped by block name. Each group fixes an
 * insertion point, an optional grid, a header row and one row per listed level, with that level's
 * dimensions looked up by name. For hatching, each "Hatch" row whose condition holds either
 * hatches existing polylines tagged with a level's name, or builds new closed polylines between
 * two levels of section points. Those points pass through segment pairing, clipping, crossing
 * splits and grouping into runs. Block files are loaded from a drive Blocks folder or the project
 * folder and inserted into the model. Every method catches its own exceptions and reports them as
 * a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareRel;
using DaldaDex;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    public partial class KXDwg
    {
        #region *** ASD Block Text ***

        /// <summary>
        /// Writes a seven-column table and leaves the grid lines to others. The header sits at row
        /// R, where R = ASD.Count + 1. The opening row at R-1 shows the start values of ASD[0].
        /// Record r then goes at row R-r-2, showing its end values, and a total row sits half a
        /// cell below PI. For example, 3 records give R = 4: header at row 4, opening row at 3,
        /// records at rows 2, 1 and 0, and the total at -1. An empty ASD makes the ASD[0] read
        /// throw, so the method returns false.
        /// </summary>
        private static bool DrawASDBlockTextType4(gPoint PI, double CellH, double CellW, gFont xFont, int xColor, List<gRepAreaDetails> ASD, string xHeaders)
        {
            try
            {
                gPoint xPI = new gPoint();
                string[] Headers = xHeaders.Split(',');
                // Fewer than seven comma-separated headers draws nothing but still reports
                // success.
                if (Headers.Length < 7) { return true; }
                // One row per record plus the opening row built from ASD[0]'s start-of-segment
                // values.
                int R = ASD.Count + 1;

                double TotCH = 0;
                double TotFH = 0;


                //Draw Headers
                xPI.y = PI.y + R * CellH + CellH / 2;
                // Column c is centred at PI.x + c*CellW + CellW/2, so every column is CellW wide
                // and begins at PI.x.
                xPI.x = PI.x + 0 * CellW + CellW / 2;

                xDrawText2(Headers[0], xPI, xFont, xColor, 1, 1); // Design OS
                xPI.x = PI.x + 1 * CellW + CellW / 2;
                xDrawText2(Headers[1], xPI, xFont, xColor, 1, 1);//Left Wall RL
                xPI.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(Headers[2], xPI, xFont, xColor, 1, 1);//Right Wall RL
                xPI.x = PI.x + 3 * CellW + CellW / 2;
                xDrawText2(Headers[3], xPI, xFont, xColor, 1, 1);//Width
                xPI.x = PI.x + 4 * CellW + CellW / 2;
                xDrawText2(Headers[4], xPI, xFont, xColor, 1, 1);
                xPI.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2(Headers[5], xPI, xFont, xColor, 1, 1);//Height
                xPI.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2(Headers[6], xPI, xFont, xColor, 1, 1);
                //First Line Chainage Values

                //OS
                xPI.y = PI.y + (R - 1) * CellH + CellH / 2;
                // The opening row uses the start offset and both start levels of the first record,
                // because later rows show only end values.
                xPI.x = PI.x + 0 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].OS1), xPI, xFont, xColor, 1, 1);

                //RL-1 Current =Left)
                xPI.x = PI.x + 1 * CellW + CellW / 2;
                // RL11 is the first level's value at the record's start offset and RL21 is the
                // second level's value there.
                xDrawText2(Convert.ToString(ASD[0].RL11), xPI, xFont, xColor, 1, 1);

                //RL-2 after (=Right)
                xPI.x = PI.x + 2 * CellW + CellW / 2;
                xDrawText2(Convert.ToString(ASD[0].RL21), xPI, xFont, xColor, 1, 1);

                //Width
                xPI.x = PI.x + 3 * CellW + CellW / 2;
                // The opening row has no width because it marks a single offset, not a segment.
                xDrawText2("-", xPI, xFont, xColor, 1, 1);
                //Height (Average Height)

                if (ASD[0].H1 < 0)
                {
                    // A negative start height is shown as "0" rather than as a negative number.
                    xPI.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2("0", xPI, xFont, xColor, 1, 1);
                }
                else
                {
                    xPI.x = PI.x + 4 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[0].H1), xPI, xFont, xColor, 1, 1);
                }

                // Column 5 is left blank on the opening row and column 6 gets a dash.
                xPI.x = PI.x + 6 * CellW + CellW / 2;
                xDrawText2("-", xPI, xFont, xColor, 1, 1);
                xDrawText2("-", xPI, xFont, xColor, 1, 1);



                // Each record shows the values at its end offset, so the rows read as a running
                // listing down the section.
                for (int r = 0; r < ASD.Count; r++)
                {
                    // Example with 3 records (R = 4): r = 0 lands on row 2 and r = 2 on row 0, the
                    // bottom row sitting directly above PI.y.
                    xPI.y = PI.y + (R - r - 2) * CellH + CellH / 2;
                    //OS
                    xPI.x = PI.x + 0 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[r].OS2), xPI, xFont, xColor, 1, 1);

                    //RL-1 Current =Left)
                    xPI.x = PI.x + 1 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[r].RL12), xPI, xFont, xColor, 1, 1);

                    //RL-2 after (=Right)
                    xPI.x = PI.x + 2 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[r].RL22), xPI, xFont, xColor, 1, 1);

                    //Width
                    xPI.x = PI.x + 3 * CellW + CellW / 2;
                    // Width is the record's own offset span, OS2 - OS1.
                    xDrawText2(Convert.ToString(ASD[r].Width), xPI, xFont, xColor, 1, 1);

                    //Height (Average Height)
                    if (ASD[r].H2 < 0)
                    {
                        xPI.x = PI.x + 4 * CellW + CellW / 2;
                        xDrawText2("0", xPI, xFont, xColor, 1, 1);
                    }
                    else
                    {
                        xPI.x = PI.x + 4 * CellW + CellW / 2;
                        // Only non-negative end heights reach this branch. Negative ones were
                        // printed as "0" above.
                        xDrawText2(Convert.ToString(Math.Abs(ASD[r].H2)), xPI, xFont, xColor, 1, 1);
                    }

                    //H
                    if (ASD[r].AvgH < 0)
                    {
                        xPI.x = PI.x + 5 * CellW + CellW / 2;
                        xDrawText2("0", xPI, xFont, xColor, 1, 1);
                    }
                    else
                    {
                        xPI.x = PI.x + 5 * CellW + CellW / 2;
                        // The same clamp to "0" applies to the average height in column 5.
                        xDrawText2(Convert.ToString(Math.Abs(ASD[r].AvgH)), xPI, xFont, xColor, 1, 1);
                    }

                    //Fil L
                    xPI.x = PI.x + 6 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(ASD[r].AFill), xPI, xFont, xColor, 1, 1);


                    // Both totals add up over every record, but only the fill total is printed.
                    TotCH += ASD[r].ACut;
                    TotFH += ASD[r].AFill;
                }

                // The total row is centred half a cell below PI, beneath the bottom data row.
                xPI.y = PI.y - 1 * CellH / 2;

                xPI.x = PI.x + 5 * CellW + CellW / 2;
                xDrawText2("Total ", xPI, xFont, xColor, 1, 1);

                xPI.x = PI.x + 6 * CellW + CellW / 2;
                // The fill total is rounded to 3 decimals, so 12.34567 prints as 12.346.
                xDrawText2(Math.Round(TotFH, 3).ToString(), xPI, xFont, xColor, 1, 1);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Collects the "ASDLoopBlock" settings rows and draws one table per distinct block name
        /// held in V1. With no such rows it does nothing and returns true.
        /// </summary>
        private static bool AddASDLoopBlock()
        {
            try
            {
                List<KXDwgDetails1> td = mTypeDwgDetails1.FindAll(p => p.xItem == "ASDLoopBlock");
                if (td.Count == 0) { return true; }
                List<string> BlockNames = td.Select(p => p.V1).Distinct().ToList();
                for (var i = 0; i < BlockNames.Count; i++)
                {
                    var xItemsDwgDetails1 = td.Find(p => p.xItem == "ASDLoopBlock" && p.V1 == BlockNames[i]);
                    // The whole filtered list is passed on, and the callee keeps only the rows
                    // whose V1 matches this name.
                    AddASDLoopBlock1(td,BlockNames[i]);
                }
                    return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
       
        private static bool AddASDLoopBlock1(List<KXDwgDetails1> xItemDwgDetails1,string BlockName)
        {
            try
            {
                // Defaults used when a key is absent: a 1-by-1 cell size, zero offsets and "-"
                // corners.
                int mMaxRow = 1;
                int mMaxCol = 1;
                double mX = 0;
                double mY = 0;
                double mRowH = 1;
                double mColW = 1;
                string mBorderCorner = "-";
                string mBlockCorner = "-";
                string mLevels1 = "-";
                gFont mFont = new gFont();
                int mFontColor = -16777216;
                string mShowGrid = "";

                for (int i = 0; i < xItemDwgDetails1.Count; i++)
                {

                    if (xItemDwgDetails1[i].V1 == BlockName)
                    {
                        if (xItemDwgDetails1[i].V2 == "dX")
                        {
                            mX = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "dY")
                        {
                            mY = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "RowH")
                        {
                            mRowH = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "ColW")
                        {
                            mColW = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "Border Corner")
                        {
                            mBorderCorner = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Block Corner")
                        {
                            mBlockCorner = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Level1")
                        {
                            mLevels1 = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Headers")
                        {
                            string mHeaders = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "FontID")
                        {
                            // A font that is found supplies the text colour. A font that is not
                            // found leaves the previous colour unchanged.
                            mFont = gFonts.GetByName(xItemDwgDetails1[i].V3);
                            if (mFont != null) { mFontColor = mFont.Color; }
                        }
                        else if (xItemDwgDetails1[i].V2 == "ShowGrid")
                        {
                            mShowGrid = xItemDwgDetails1[i].V3;
                        }
                        
                    }
                }
                if (mFont == null) { mFont = gFonts.GetByName("KX-ASDLoops"); }
                // The table always has six columns. Rows are one header row plus one row per
                // comma-separated entry in Level1.
                mMaxCol = 6;
                mMaxRow = 1;


                // Example: Level1 "3,5,7" gives 1 + 3 = 4 rows. The default "-" still counts as
                // one entry, giving 2 rows.
                mMaxRow = mMaxRow + mLevels1.Split(',').Length;


                gPoint ppt = new gPoint(mMinX, mMinY);
                // ppt is an out argument, so CalInsPtForDataBlock must assign it, and the value
                // built from mMinX and mMinY is always replaced.
                CalInsPtForDataBlock(mMaxRow, mMaxCol, mX, mY, mRowH, mColW, mBorderCorner, mBlockCorner, out ppt, 0);
                if (mShowGrid == "1")
                {
                    // The first column is passed as 1.5 cells wide, matching the wider name column
                    // laid out by the text routine.
                    DrawGridRLC(ppt, mMaxRow, mMaxCol, mRowH, mColW, mColW * 1.5, mFont);
                }
               
                // Text is drawn after the grid, using the same origin, cell size and level list
                // that sized the grid.
                DrawASDLoopBlockTextType1(ppt, mRowH, mColW, mFont, mFontColor, mLevels1);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Fills the level table. A name column 1.5 cells wide is followed by five 1-cell columns
        /// starting at 1.5*CellW. The header goes at row R (the number of levels) and level i goes
        /// at row R-i-1. For example, three levels give the header at row 3 and the levels at rows
        /// 2, 1 and 0.
        /// </summary>
        private static bool DrawASDLoopBlockTextType1(gPoint PI, double CellH, double CellW, gFont xFont, int xColor, string xLevel1)
        {
            try
            {
                string[] L1 = xLevel1.Split(',');
                var R = L1.Length;
                gPoint xPI = new gPoint();
                xPI.y = PI.y + R * CellH + CellH / 2;
                // The name column is centred at 0.75*CellW, half of its 1.5-cell width.
                xPI.x = PI.x + 0 * CellW + CellW * 1.5 / 2;
                xDrawText2("Name", xPI, xFont, xColor, 1, 1);
                // Each later column is shifted right by the extra half cell of the name column, so
                // column k is centred at PI.x + (k+0.5)*CellW + CellW/2.
                xPI.x = PI.x + 1.5 * CellW + CellW / 2;
                xDrawText2("Top-W", xPI, xFont, xColor, 1, 1);
                xPI.x = PI.x + 2.5 * CellW + CellW / 2;
                xDrawText2("Bot-W", xPI, xFont, xColor, 1, 1);
                xPI.x = PI.x + 3.5 * CellW + CellW / 2;
                xDrawText2("Avg-W", xPI, xFont, xColor, 1, 1);
                xPI.x = PI.x + 4.5 * CellW + CellW / 2;
                xDrawText2("Ht", xPI, xFont, xColor, 1, 1);
                xPI.x = PI.x + 5.5 * CellW + CellW / 2;
                xDrawText2("Area", xPI, xFont, xColor, 1, 1);

                for (int i = 0; i < L1.Length; i++)
                {
                    //Row1
                    xPI.y = PI.y + (R - i - 1) * CellH + CellH / 2;
                    
                    //Name
                    xPI.x = PI.x + 0 * CellW + 1.5 * CellW / 2;
                    // The level entry is converted to a line name, and that name is both shown and
                    // used as the lookup key for the dimensions.
                    string tMetaName = Convert.ToString(GetLineName(L1[i]));
                    xDrawText2(tMetaName, xPI, xFont, xColor, 1, 1);

                    //Top Width
                    string tTopW = "", tBotW = "", tAvgW = "", tHt = "", tArea = "";
                    // All five dimension values come back as text from one lookup by name and are
                    // drawn as given.
                    GetPLSeqDimensions(tMetaName,out tTopW,out  tBotW, out tAvgW, out tHt,out tArea);
                    xPI.x = PI.x + 1.5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(tTopW), xPI, xFont, xColor, 1, 1);

                    //Bot Width
                    xPI.x = PI.x + 2.5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(tBotW), xPI, xFont, xColor, 1, 1);

                    //Avg Width
                    xPI.x = PI.x + 3.5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(tAvgW), xPI, xFont, xColor, 1, 1);

                    //Ht
                    xPI.x = PI.x + 4.5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(tHt), xPI, xFont, xColor, 1, 1);

                    //Area
                    xPI.x = PI.x + 5.5 * CellW + CellW / 2;
                    xDrawText2(Convert.ToString(tArea), xPI, xFont, xColor, 1, 1);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion
        #region *** Hatch Section ***

        /// <summary>
        /// Handles every "Hatch" settings row whose V9 condition evaluates true, one row at a time.
        /// Each row's own errors are caught inside HatchLevels1, so one bad row does not stop the
        /// rest.
        /// </summary>
        private static bool HatchLevels()
        {
            try
            {
                List<KXDwgDetails> HatchInfo = mTypeDwgDetails.FindAll(p => p.xItem == "Hatch");
                if (HatchInfo.Count == 0) { return true; }

                for (int i = 0; i < HatchInfo.Count; i++)
                {
                    if (KXEngine.EvaluateCondition(HatchInfo[i].V9))
                    {
                        HatchLevels1(HatchInfo[i]);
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
        /// Settings for one hatch: V1 is the level number, V2 the pattern name, V3 the scale and V4
        /// the angle in degrees. V6 "Seq" hatches existing polylines of that level. Any other V6
        /// builds new filled areas between level V1 and level V5.
        /// </summary>
        private static bool HatchLevels1(KXDwgDetails xDwgDetailHatch)
        {
            try
            {

                //Draw Hatch Level
                int HatchLevNo = Convert.ToInt32(xDwgDetailHatch.V1);
                string HatchName = xDwgDetailHatch.V2;
                // The level is needed for its xName, which matches polylines, and for its xColor,
                // which becomes the fill colour.
                KXLevel CurLevel = KXLevels.GetByNo(HatchLevNo);
                double HatchScale = Convert.ToDouble(xDwgDetailHatch.V3);
                // The degree value is converted to radians, so 45 becomes about 0.785.
                double HatchAngle = Convert.ToDouble(xDwgDetailHatch.V4) * Math.PI / 180;
                if (xDwgDetailHatch.V6 == "Seq")
                {
                    // The type test is exact, so only plain vdPolyline entities in the active
                    // layout are considered and subclasses are skipped.
                    foreach (vdFigure xFigure in mDocument.ActiveLayOut.Entities)
                    {
                        //Hatch Level 2
                        if (xFigure.GetType() == typeof(vdPolyline))
                        {
                            // Polylines carry their level's name in the "xName" extended property,
                            // and entities without it are skipped.
                            var xAppId = ((vdPrimary)xFigure).XProperties["xName"];
                            if (xAppId != null)
                            {
                                if (xAppId.ToString() == CurLevel.xName)
                                {
                                    // A matching polyline gets a new hatch properties object,
                                    // which replaces any hatch it already had.
                                    vdPolyline xPl = (vdPolyline)xFigure;

                                    // Create a new hatch properties
                                    xPl.HatchProperties = new vdHatchProperties();

                                    xPl.HatchProperties.FillMode = VdConstFill.VdFillModeHatch;
                                    // The pattern is looked up by name in the document's pattern
                                    // table.
                                    xPl.HatchProperties.HatchPattern = mDocument.HatchPatterns.FindName(HatchName);
                                    xPl.HatchProperties.HatchScale = HatchScale;
                                    xPl.HatchProperties.HatchAngle = HatchAngle;
                                    // The level colour is stored as text and parsed as a single
                                    // ARGB integer for the fill.
                                    xPl.HatchProperties.FillColor = new vdColor(System.Drawing.Color.FromArgb(Convert.ToInt32(CurLevel.xColor)));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-"Seq" rows hatch the band between two levels instead of existing
                    // polylines.
                    HatchLevelLR(xDwgDetailHatch);
                }
                

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Gathers the section points of level V1 and level V5, comparing level numbers as text. It
        /// turns their segments into overlap records and then draws the filled areas.
        /// </summary>
        private static bool HatchLevelLR(KXDwgDetails xDwgDetailHatch)
        {
            try
            {
                List<KXPoint> Level1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetailHatch.V1);
                List<KXPoint> Level2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetailHatch.V5);
                List<gRepAreaDetails> ASD = new List<gRepAreaDetails>();
                // Drawing happens only when record building reports success, which also covers the
                // case of no records.
                if (GetSecDetailsOnly(Level1, Level2, ref ASD))
                {
                    HatchLevelLR1(xDwgDetailHatch, ASD);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Pairs every segment of the first level with every segment of the second level, after
        /// both are sorted by SeqNo. GetSecDetails1 keeps only the pairs whose offset ranges
        /// overlap. Records come out grouped by first-level segment and then by second-level
        /// segment. Either level having fewer than two points yields no records and still returns
        /// true.
        /// </summary>
        private static  bool GetSecDetailsOnly(List<KXPoint> xLevel1, List<KXPoint> xLevel2, ref List<gRepAreaDetails> RepAreaDetails)
        {
            try
            {
                if (xLevel1.Count < 2 || xLevel2.Count < 2) { return true; }

                //Order By
                xLevel1 = xLevel1.OrderBy(p => p.SeqNo).ToList();
                // OrderBy with ToList builds new lists, so reassigning the parameters leaves the
                // caller's point lists in their original order.
                xLevel2 = xLevel2.OrderBy(p => p.SeqNo).ToList();

                for (var i = 0; i < xLevel1.Count - 1; i++)
                {
                    for (var j = 0; j < xLevel2.Count - 1; j++)
                    {
                        GetSecDetails1(xLevel1[i], xLevel1[i + 1], xLevel2[j], xLevel2[j + 1], ref RepAreaDetails);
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
        /// Compares segment P1-P2 of the first level with segment P3-P4 of the second level, using
        /// OS as the horizontal offset and Z as the height. Pairs whose ranges do not overlap are
        /// rejected, as are pairs where either segment spans less than 0.0002 in offset. Each
        /// arguments list passed to the record holds the start and end offset, the first level's
        /// start and end Z, and the second level's start and end Z.
        /// </summary>
        private static bool GetSecDetails1(KXPoint P1, KXPoint P2, KXPoint P3, KXPoint P4, ref List<gRepAreaDetails> RepAreaDetails)
        {
            try
            {
                double P1OS = P1.OS;
                double P2OS = P2.OS;

                double P3OS = P3.OS;
                double P4OS = P4.OS;

                double P1Z = P1.Z;
                double P2Z = P2.Z;

                double P3Z = P3.Z;
                double P4Z = P4.Z;

                // Disjoint ranges: the first segment starts after the second ends, or ends before
                // it starts.
                if (P1OS > P4OS)
                {
                    return false;
                }
                if (P2OS < P3OS)
                {
                    return false;
                }
                // The minimum span also keeps the interpolation divisors below away from zero.
                if (P2OS - P1OS < 0.0002)
                {
                    return false;
                }
                if (P4OS - P3OS < 0.0002)
                {
                    return false;
                }

                //Adjust Line 1
                if (P1OS < P3OS)
                {
                    P1Z = P1Z + (P3OS - P1OS) * (P2Z - P1Z) / (P2OS - P1OS);
                    P1OS = P3OS;
                }
                else
                {
                    P3Z = P3Z + (P1OS - P3OS) * (P4Z - P3Z) / (P4OS - P3OS);
                    P3OS = P1OS;
                }

                //Adjust Line 2
                if (P2OS > P4OS)
                {
                    // This step uses the already clipped start point. Continuing the example with
                    // P4 at offset 8 gives P2Z = 104 + (8-4)*(110-104)/(10-4) = 108 and P2OS = 8.
                    P2Z = P1Z + (P4OS - P1OS) * (P2Z - P1Z) / (P2OS - P1OS);
                    P2OS = P4OS;
                }
                else
                {
                    P4Z = P3Z + (P2OS - P3OS) * (P4Z - P3Z) / (P4OS - P3OS);
                    P4OS = P2OS;
                }

                //Find Intersection
                double PTZ; double PTOS;
                // If the height difference between the levels changes sign from start to end, the
                // lines cross. The pair is then split at the crossing into two records, so each
                // record keeps one level above the other.
                if (P1Z > P3Z)
                {
                    if (P2Z < P4Z)
                    {
                        if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PTZ, out PTOS))
                        {
                            RepAreaDetails.Add(new gRepAreaDetails(mCh, P1OS, PTOS, P1Z, PTZ, P3Z, PTZ, 0, 0));
                            RepAreaDetails.Add(new gRepAreaDetails(mCh, PTOS, P2OS, PTZ, P2Z, PTZ, P4Z, 0, 0));
                            return true;
                        }
                    }
                    else
                    {
                        // No sign change means a single record covering the whole common range.
                        RepAreaDetails.Add(new gRepAreaDetails(mCh, P1OS, P2OS, P1Z, P2Z, P3Z, P4Z, 0, 0));
                        return true;
                    }
                }
                else
                {
                    if (P2Z > P4Z)
                    {
                        if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PTZ, out PTOS))
                        {
                            RepAreaDetails.Add(new gRepAreaDetails(mCh, P1OS, PTOS, P1Z, PTZ, P3Z, PTZ, 0, 0));
                            RepAreaDetails.Add(new gRepAreaDetails(mCh, PTOS, P2OS, PTZ, P2Z, PTZ, P4Z, 0, 0));
                            return true;
                        }
                    }
                    else
                    {
                        RepAreaDetails.Add(new gRepAreaDetails(mCh, P1OS, P2OS, P1Z, P2Z, P3Z, P4Z, 0, 0));
                        return true;
                    }
                }




                // Reached only when a crossing was detected but its position could not be
                // computed.
                return false;
            }
            catch
            {
                return false;
            }
        }

        
        private static bool GetIntersection(double P1Z, double P2Z, double P3Z, double P4Z, double P1OS, double P2OS, out double PZ, out double POS)
        {
            PZ = 0;
            POS = 0;
            try
            {
                POS = P1OS + (P2OS - P1OS) * Math.Abs((P3Z - P1Z)) / (Math.Abs((P3Z - P1Z)) + Math.Abs((P2Z - P4Z)));
                PZ = P1Z + (P2Z - P1Z) * (POS - P1OS) / (P2OS - P1OS);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// First derives Width and the start and end height gaps (first level minus second level)
        /// for each record. It then walks the records, building an upper chain from first-level
        /// heights and a lower chain from second-level heights. A run closes wherever the end gap
        /// falls below 0.0001, meaning the levels meet, and each closed run is drawn as one area.
        /// </summary>
        private static bool HatchLevelLR1(KXDwgDetails xDwgDetailHatch, List<gRepAreaDetails> xAreaSD)
        {
            try
            {
                for (var i = 0; i < xAreaSD.Count; i++)
                {
                    xAreaSD[i].Width = xAreaSD[i].OS2 - xAreaSD[i].OS1;
                    xAreaSD[i].H1 = xAreaSD[i].RL11 - xAreaSD[i].RL21;
                    xAreaSD[i].H2 = xAreaSD[i].RL12 - xAreaSD[i].RL22;
                }

                //Create Id Low to High
                List<KXPoint> xPoints1 = new List<KXPoint>();
                List<KXPoint> xPoints2 = new List<KXPoint>();
                // A run is labelled "High" if any of its records ends with the first level below
                // the second. Otherwise it stays "Low".
                string HighLowActual = "Low";
                int i1 = 0;
                for (i1 = 0; i1 < xAreaSD.Count; i1++)
                {
                    // Example: records A (H2 = -2), B (H2 = 0), C (H2 = 3). A adds its start
                    // points and sets "High". B adds its start and end points and draws a "High"
                    // run. C begins a new run that is finished after the loop and drawn as "Low".
                    if (Math.Abs(xAreaSD[i1].H2) < 0.0001)
                    {
                        xPoints1.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS1, xAreaSD[i1].RL11));
                        xPoints2.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS1, xAreaSD[i1].RL21));

                        xPoints1.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS2, xAreaSD[i1].RL12));
                        xPoints2.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS2, xAreaSD[i1].RL22));

                        
                        // Each run is drawn before the chains and label are reset, so the next run
                        // starts empty.
                        HatchLevelLR2(xDwgDetailHatch, xPoints1, xPoints2,HighLowActual);
                        xPoints1 = new List<KXPoint>();
                        xPoints2 = new List<KXPoint>();
                        HighLowActual = "Low";
                    }
                    else
                    {
                        if (xAreaSD[i1].H2 < 0) { HighLowActual = "High"; }
                        xPoints1.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS1, xAreaSD[i1].RL11));
                        xPoints2.Add(new KXPoint(xAreaSD[i1].CH, xAreaSD[i1].OS1, xAreaSD[i1].RL21));
                    }
                }

                // After the loop, the last record's end point closes whatever run is still open.
                xPoints1.Add(new KXPoint(xAreaSD[i1 - 1].CH, xAreaSD[i1 - 1].OS2, xAreaSD[i1 - 1].RL12));
                xPoints2.Add(new KXPoint(xAreaSD[i1 - 1].CH, xAreaSD[i1 - 1].OS2, xAreaSD[i1 - 1].RL22));
                // When the last record has already closed a run, only this single end point
                // remains, and it is not drawn.
                if (xPoints1.Count > 1)
                {

                    HatchLevelLR2(xDwgDetailHatch, xPoints1, xPoints2, HighLowActual);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Draws one run as a closed polyline: the first chain forward, the second chain backward,
        /// then back to the first vertex. Coordinates are scaled by mHS horizontally and mVS
        /// vertically. V7 set to "High" or "Low" draws only runs with that label, while "Both"
        /// draws every run. V8 gives the pen colour and V2, V3 and V4 give the pattern, scale and
        /// angle in degrees.
        /// </summary>
        private static bool HatchLevelLR2(KXDwgDetails xDwgDetailHatch, List<KXPoint> xPoints1, List<KXPoint> xPoints2, string xHighLowActual)
        {
            try
            {



                // The polyline is created before the label check, but a filtered run returns
                // before it is ever added to the layout.
                vdPolyline pl = new vdPolyline(KXDwg.mDocument);
                if (xDwgDetailHatch.V7 != "Both")
                {
                    if (xHighLowActual != xDwgDetailHatch.V7)
                    {
                        return true;
                    }
                }
                for (int i2 = 0; i2 < xPoints1.Count; i2++)
                {
                    pl.VertexList.Add((Convert.ToDouble(xPoints1[i2].OS) * mHS), (Convert.ToDouble(xPoints1[i2].Z) * mVS), 0, 0);
                }

                // Reverse works in place on the caller's list, which callers replace after each
                // draw.
                xPoints2.Reverse();
                for (int i2 = 0; i2 < xPoints2.Count; i2++)
                {
                    pl.VertexList.Add((Convert.ToDouble(xPoints2[i2].OS) * mHS), (Convert.ToDouble(xPoints2[i2].Z) * mVS), 0, 0);
                }
                // Repeating the first vertex closes the outline so the hatch has a closed
                // boundary.
                pl.VertexList.Add((Convert.ToDouble(xPoints1[0].OS) * mHS), (Convert.ToDouble(xPoints1[0].Z) * mVS), 0, 0);


                
                // The polyline goes into the active layout before its colour and hatch are set on
                // the same object.
                KXDwg.mDocument.ActiveLayOut.Entities.AddItem(pl);

                int xColor = -16777216;
                // V8 holds the pen colour as one ARGB integer.
                Int32.TryParse(xDwgDetailHatch.V8, out xColor);
                pl.PenColor = new vdColor(System.Drawing.Color.FromArgb(xColor));
                pl.HatchProperties = new vdHatchProperties();
                string HatchName = xDwgDetailHatch.V2;
                //https://www.vdstechnology.com/help/html/bd0838f1-20e3-7af3-f336-457e9f52a1c4.htm

                pl.HatchProperties.FillMode = VdConstFill.VdFillModeHatch;
                pl.HatchProperties.HatchPattern = mDocument.HatchPatterns.FindName(HatchName);
                pl.HatchProperties.HatchScale = Convert.ToDouble(xDwgDetailHatch.V3);
                // The angle is converted from degrees to radians, as in the level hatch path.
                pl.HatchProperties.HatchAngle = Convert.ToDouble(xDwgDetailHatch.V4) * Math.PI / 180;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
        #region *** Block Drawing***

        /// <summary>
        /// Loads each drawing block file named in mDwgBlocks if it is not already in the document,
        /// then inserts it. The block name is the file name without ".dxf". The file is looked for
        /// first in the drive's Blocks folder and then in the project folder.
        /// </summary>
        private static bool xDrawBuildDefDwgBlocks(double HS, double VS)
        {
            try
            {

                //Block Section
                for (var i = 0; i < KXCS.CS.mDwgBlocks.Count; i++)
                {
                    string tName = KXCS.CS.mDwgBlocks[i].xName;
                    // The suffix check ignores case: "Pump" becomes "Pump.dxf" and "Pump.DXF" is
                    // kept as is.
                    if (!tName.ToLower().EndsWith(".dxf")) { tName = tName + ".dxf"; }
                    string BlockPath = DrareRel.CQBVar.Path.Drive + "Blocks\\" + tName;
                    // The project-folder path is used whenever the Blocks-folder file is missing,
                    // without checking that it exists either.
                    if (!System.IO.File.Exists(BlockPath))
                    {
                        BlockPath = DrareRel.CQBVar.Path.xProj + "\\" + tName;
                    }
                    // The four-character suffix is always present here, so the block name is the
                    // file name without it, e.g. "Pump".
                    string tstr = tName.Substring(0, tName.Length - 4);
                    // A block already in the document is reused and is not reloaded from disk.
                    vdBlock xBlocks = mDocument.Blocks.FindName(tstr);
                    if (xBlocks == null)
                    {
                        xBlocks = mDocument.Blocks.AddFromFile(BlockPath, false);
                    }
                    if (xBlocks == null)
                    {
                        mDocument.Blocks.AddFromFile(BlockPath + ".dxf", false);
                    }
                    // An insert is drawn only when a block was found or loaded by this name.
                    if (xBlocks != null)
                    {
                        DrawBlock(KXCS.CS.mDwgBlocks[i], mHS, mVS);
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
        /// Inserts one block reference into the model space. The record's dX and dY offsets are
        /// multiplied by the given scales so they line up with scaled drawing geometry. Returns
        /// false when no block of that name is in the document.
        /// </summary>
        private static bool DrawBlock(KXDwgBlocks xBlock, double HS, double VS)
        {
            try
            {
                // A .dxf extension is removed from xName, matching the name used when the block
                // was loaded.
                string tstr = xBlock.xName.ToLower().EndsWith(".dxf") ? xBlock.xName.Substring(0, xBlock.xName.Length - 4) : xBlock.xName;
                if (mDocument.Blocks.FindName(tstr) == null)
                {
                    return false;
                }

                vdInsert xBlockInsert = new vdInsert(mDocument);
                xBlockInsert.Block = mDocument.Blocks.FindName(tstr);
                xBlockInsert.InsertionPoint = new gPoint((xBlock.dX * HS), (xBlock.dY * VS));
                xBlockInsert.Rotation = xBlock.xRotationAng;
                xBlockInsert.Xscale = xBlock.xScale;
                xBlockInsert.Yscale = xBlock.yScale;
                // Default attributes are created from the block definition, so any attribute
                // fields appear on the insert.
                xBlockInsert.CreateDefaultAttributes();

                mDocument.Model.Entities.AddItem(xBlockInsert);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts one block per distinct file name found in V1 of the "DwgBlocks" settings rows.
        /// </summary>
        private static bool AddDwgDetailsDwgBlock()
        {
            try
            {
                List<string> BlockNames = mTypeDwgDetails1.FindAll(p => p.xItem == "DwgBlocks").Select(p => p.V1).Distinct().ToList();
                for (var i = 0; i < BlockNames.Count; i++)
                {
                    AddDwgBlockConnectToBorder1(BlockNames[i]);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The V1 value is a file name with a four-character extension, and stripping it gives the
        /// block name. Names shorter than four characters make Substring throw, so the method
        /// returns false. Settings rows supply the border corner, the offsets, the X and Y scales
        /// and the rotation. Unlike DrawBlock, the offsets are not multiplied by the drawing scales
        /// but are placed relative to a border corner.
        /// </summary>
        private static bool AddDwgBlockConnectToBorder1(string xBlockNameWithExt)
        {
            try
            {
                string GridStripWidth = xBlockNameWithExt.Substring(0, xBlockNameWithExt.Length - 4);
                List<KXDwgDetails1> xItemDwgDetails1 = mTypeDwgDetails1.FindAll(p => p.xItem == "DwgBlocks" && p.V1 == xBlockNameWithExt);
                string mBorderCorner = "";
                double mdX = 0;
                double mdY = 0;
                double mXScale = 1;
                double mYScale = 1;
                double mRotationAngle = 0;

                // Rows are matched on V2 keys. Other keys are ignored, and a repeated key keeps
                // its last value.
                for (var i = 0; i < xItemDwgDetails1.Count; i++)
                {
                    if (xItemDwgDetails1[i].V2 == "Border Corner")
                    {
                        mBorderCorner = xItemDwgDetails1[i].V3;
                    }
                    else if (xItemDwgDetails1[i].V2 == "dX")
                    {
                        double.TryParse(xItemDwgDetails1[i].V3, out mdX);
                    }
                    else if (xItemDwgDetails1[i].V2 == "dY")
                    {
                        double.TryParse(xItemDwgDetails1[i].V3, out mdY);
                    }
                    else if (xItemDwgDetails1[i].V2 == "XScale")
                    {
                        double.TryParse(xItemDwgDetails1[i].V3, out mXScale);
                    }
                    else if (xItemDwgDetails1[i].V2 == "YScale")
                    {
                        double.TryParse(xItemDwgDetails1[i].V3, out mYScale);
                    }
                    else if (xItemDwgDetails1[i].V2 == "RotationAngle")
                    {
                        double.TryParse(xItemDwgDetails1[i].V3, out mRotationAngle);
                    }
                }

                gPoint ppt = new gPoint();
                // The insertion point is computed from the offsets and the named border corner and
                // returned through ppt.
                CalInsPtForDwgBlock(mdX, mdY, mBorderCorner, out ppt);


                // A missing block is loaded from the Blocks folder, or from the project folder
                // when that file does not exist.
                if (mDocument.Blocks.FindName(GridStripWidth) == null)
                {
                    string tBlockPath = DrareRel.CQBVar.Path.Drive + "Blocks\\" + xBlockNameWithExt;
                    if (!System.IO.File.Exists(tBlockPath))
                    {
                        tBlockPath = DrareRel.CQBVar.Path.xProj + "\\" + xBlockNameWithExt;
                    }
                    mDocument.Blocks.AddFromFile(tBlockPath, false);
                }
                // If the block still cannot be found, nothing is inserted, and this is not
                // reported as a failure.
                if (mDocument.Blocks.FindName(GridStripWidth) == null)
                {
                    return true;
                }

                vdInsert xBlockInsert = new vdInsert(mDocument);
                xBlockInsert.Block = mDocument.Blocks.FindName(GridStripWidth);
                xBlockInsert.InsertionPoint = ppt;
                xBlockInsert.Rotation = mRotationAngle;
                xBlockInsert.Xscale = mXScale;
                xBlockInsert.Yscale = mYScale;
                xBlockInsert.CreateDefaultAttributes();

                // Like DrawBlock, the insert goes into model space rather than the active layout.
                mDocument.Model.Entities.AddItem(xBlockInsert);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

    }
}
