/*
 * Draws dimension annotations into the shared drawing from rows of mTypeDwgDetails, grouped by the
 * first three characters of each row's EntKey: "101" linear, "105" leader, "108" variable text,
 * "107" verticals, "103" percent slope and "102" horizontal widths. Each entry method filters the
 * rows, may skip a row whose condition column fails KXEngine.EvaluateCondition, and hands each
 * remaining row to a per-row helper. The helpers turn point numbers into KXPoint values through
 * KXCS.GetPointFromNo, work in (OS, Z) coordinates, and draw through xDrawLine and xDrawText2 with
 * the static scales mHS and mVS. Other shared static state includes mMinY, mMaxY, mDocument and
 * mCh. Exceptions are caught and reported only as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using vdDimension = MiviTro.Professional.vdFigures.vdDimension;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using System.Drawing;
namespace DaldaDex
{
    public partial class KXDwg
    {
        /// <summary>
        /// Builds one point per xAreaSD record in vPoints, chosen by xFlag. For flags 5 to 8 it
        /// then works out a closing point from the last record's second-side values. Finally it
        /// lowers mMinY by the row's V5. Flags outside 1–8 never set xX or xY, so every point stays
        /// (0, 0). Any exception, including a non-numeric V5, returns false without changing mMinY.
        /// </summary>
        private static bool AddAreaSDBTRCutOrFillArea(KXDwgDetails xDwgDetailASD, List<gRepAreaDetails> xAreaSD, gFont xFont, double CutArea, double FillArea, int xFlag)
        {
            try
            {
                List<gPoint> vPoints = new List<gPoint>();
                double xX = 0;
                double xY = 0;
                int i = 0;
                for (i = 0; i < xAreaSD.Count; i++)
                {
                    switch (xFlag)
                    {
                        case 1:
                            // Flags 1–4 place each point at the midpoint of OS1 and OS2. Flags 5–8
                            // use OS1 here and take the OS2 end after the loop.
                            xX = (xAreaSD[i].OS1 + xAreaSD[i].OS2) / 2;
                            xY = xAreaSD[i].ACut;
                            break;
                        case 2:
                            xX = (xAreaSD[i].OS1 + xAreaSD[i].OS2) / 2;
                            xY = xAreaSD[i].AFill;
                            break;
                        case 3:
                            xX = (xAreaSD[i].OS1 + xAreaSD[i].OS2) / 2;
                            xY = Math.Abs(xAreaSD[i].OS1 - xAreaSD[i].OS2);
                            break;
                        case 4:
                            xX = (xAreaSD[i].OS1 + xAreaSD[i].OS2) / 2;
                            // Worked example: RL11 = 5, RL12 = 3, RL21 = 6 and RL22 = 2 give
                            // |(5−3)+(6−2)|/2 = 3, the mean of the two differences.
                            xY = Math.Abs(xAreaSD[i].RL11 - xAreaSD[i].RL12 + (xAreaSD[i].RL21 - xAreaSD[i].RL22)) / 2;
                            break;
                        case 5:
                            xX = xAreaSD[i].OS1;
                            xY = xAreaSD[i].RL12 - xAreaSD[i].RL11;
                            break;
                        case 6:
                            xX = xAreaSD[i].OS1;
                            xY = xAreaSD[i].RL12;
                            break;
                        case 7:
                            xX = xAreaSD[i].OS1;
                            xY = xAreaSD[i].RL11;
                            break;
                        case 8:
                            xX = xAreaSD[i].OS1;
                            xY = xAreaSD[i].OS1;
                            break;
                    }
                    var xPoint = new gPoint(xX, xY);
                    vPoints.Add(xPoint);
                }
                // After the loop, i equals xAreaSD.Count, so i − 1 indexes the last record. With
                // an empty list and a flag of 5–8 the index is −1, the access throws, and the
                // method returns false.
                switch (xFlag)
                {
                    case 5:
                        xX = xAreaSD[i - 1].OS2;
                        xY = xAreaSD[i - 1].RL22 - xAreaSD[i - 1].RL21;
                        break;
                    case 6:
                        xX = xAreaSD[i - 1].OS2;
                        xY = xAreaSD[i - 1].RL22;
                        break;
                    case 7:
                        xX = xAreaSD[i - 1].OS2;
                        xY = xAreaSD[i - 1].RL21;
                        break;
                    case 8:
                        xX = xAreaSD[i - 1].OS2;
                        xY = xAreaSD[i - 1].OS2;
                        break;
                }

                // V5 is text converted to a double. A non-numeric value throws here and the catch
                // returns false.
                mMinY -= Convert.ToDouble(xDwgDetailASD.V5);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Runs every "101" row whose V5 condition passes through AddLinear1. A row whose helper
        /// fails is skipped silently and the loop goes on.
        /// </summary>
        private static bool AddLinear()
        {
            try
            {
                // Substring(0, 3) throws for an EntKey shorter than three characters. That lands
                // in the catch below, which returns true just like the normal path.
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "101");
                if (DwgDetail.Count == 0) { return true; }
                for (int i = 0; i < DwgDetail.Count; i++)
                {
                    if (KXEngine.EvaluateCondition(DwgDetail[i].V5)==false) { continue; }
                    AddLinear1(DwgDetail[i]);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other entry methods, this catch returns true, so the caller cannot
                // tell a failed pass from a finished one.
                return true;
            }
        }

        /// <summary>
        /// Resolves V1 and V2 to points and picks the dimension style from V3: "0" aligned, "1"
        /// horizontal, "2" vertical. Any other V3 draws nothing and still returns true, and the
        /// helpers' own results are not passed on.
        /// </summary>
        private static bool AddLinear1(KXDwgDetails xDwgDetail)
        {
            try
            {
                KXPoint P1;
                if (KXCS.GetPointFromNo(xDwgDetail.V1, out P1) == false) { return false; }
                KXPoint P2;
                if (KXCS.GetPointFromNo(xDwgDetail.V2, out P2) == false) { return false; }
                // gPoint takes OS as x and Z as y, so the helpers measure in those units and apply
                // mHS and mVS themselves.
                gPoint oP1 = new gPoint(P1.OS, P1.Z, 0) ;
                gPoint oP2 = new gPoint(P2.OS, P2.Z, 0);
                if (xDwgDetail.V3 == "0")
                {
                    AddLinearAlign(xDwgDetail,oP1, oP2);
                }
                else if (xDwgDetail.V3 == "1")
                {
                    AddLinearHor(xDwgDetail, oP1, oP2);
                }
                else if (xDwgDetail.V3 == "2")
                {
                    AddLinearVer(xDwgDetail, oP1, oP2);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Draws a horizontal dimension: a line at one level from P1.x to P2.x, a short vertical
        /// tick at each end, and the unrounded horizontal distance as text at the middle.
        /// </summary>
        private static bool AddLinearHor(KXDwgDetails xDwgDetail, gPoint P1, gPoint P2)
        {
            try
            {
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "KX-Linear");
                int aColor = -1;
                double aFontSize = 0.2;
                // Without a "KX-Linear" font, the color stays -1 and aFontSize stays 0.2, which
                // sets the tick length.
                if (myFont != null) { aColor = myFont.Color; aFontSize = myFont.Size; }
                gPoint oMinP = new gPoint();
                gPoint oMaxP = new gPoint();
                gPoint oP1 = new gPoint();
                gPoint oP2 = new gPoint();
                double OSHeight = Convert.ToDouble(xDwgDetail.V4);
                // A positive V4 puts the line V4/mVS above the higher point; zero or negative puts
                // it |V4|/mVS below the lower one. Example: P1.y = 10, P2.y = 12, V4 = 5 and mVS =
                // 10 give a level of 12.5, while V4 = −5 gives 9.5.
                if (OSHeight > 0)
                {
                    if (P1.y > P2.y)
                    {
                        oMinP.y = P1.y + OSHeight / mVS;
                    }
                    else
                    {
                        oMinP.y = P2.y + OSHeight / mVS;
                    }
                }
                else
                {
                    if (P1.y < P2.y)
                    {
                        oMinP.y = P1.y + OSHeight / mVS;
                    }
                    else
                    {
                        oMinP.y = P2.y + OSHeight / mVS;
                    }
                }
                oMinP.x = P1.x;
                oMaxP.x = P2.x;
                oMaxP.y = oMinP.y;
                xDrawLine(oMinP, oMaxP, aColor, mHS, mVS, "SOLID", "LW_20");
                oP1.x = oMinP.x;
                oP2.x = oMinP.x;
                // Each tick is aFontSize/mVS tall and centred on the dimension line, using the
                // same scaling as the V4 offset.
                oP1.y = oMinP.y + aFontSize / 2 / mVS;
                oP2.y = oMinP.y - aFontSize / 2 / mVS;
                xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");


                // CH is the true horizontal distance in OS units. The test comes after the line
                // and the first tick are drawn, so coincident x values leave those two on the
                // drawing and return false without a label.
                double CH = Math.Abs(P1.x - P2.x);
                if (CH < 0.000001) { return false; }
                oP1.x = oMaxP.x;
                oP2.x = oMaxP.x;
                oP1.y = oMaxP.y + aFontSize / 2 / mVS;
                oP2.y = oMaxP.y - aFontSize / 2 / mVS;
                xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                // The text anchor is the midpoint of the dimension line.
                gPoint InsP = new gPoint((oMinP.x + oMaxP.x) / 2, oMinP.y, 0);
                xDrawText2(Convert.ToString(CH), InsP, myFont, aColor, mHS, mVS);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Vertical counterpart of AddLinearHor: the roles of x and y swap, and offsets use mHS. A
        /// positive V4 puts the line V4/mHS right of the rightmost point; zero or negative puts it
        /// left of the leftmost. Example: P1.x = 3, P2.x = 4, V4 = 2 and mHS = 1 give x = 6.
        /// </summary>
        private static bool AddLinearVer(KXDwgDetails xDwgDetail, gPoint P1, gPoint P2)
        {
            try
            {
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "KX-Linear");
                int aColor = -1;
                double aFontSize = 0.2;
                if (myFont != null) { aColor = myFont.Color; aFontSize = myFont.Size; }
                gPoint oMinP = new gPoint();
                gPoint oMaxP = new gPoint();
                gPoint oP1 = new gPoint();
                gPoint oP2 = new gPoint();
                double OSHeight = Convert.ToDouble(xDwgDetail.V4);
                if (OSHeight > 0)
                {
                    if (P1.x > P2.x)
                    {
                        oMinP.x = P1.x + OSHeight / mHS;
                    }
                    else
                    {
                        oMinP.x = P2.x + OSHeight / mHS;
                    }
                }
                else
                {
                    if (P1.x < P2.x)
                    {
                        oMinP.x = P1.x + OSHeight / mHS;
                    }
                    else
                    {
                        oMinP.x = P2.x + OSHeight / mHS;
                    }
                }
                oMinP.y = P1.y;
                oMaxP.y = P2.y;
                oMaxP.x = oMinP.x;
                xDrawLine(oMinP, oMaxP, aColor, mHS, mVS, "SOLID", "LW_20");
                oP1.y = oMinP.y;
                oP2.y = oMinP.y;
                oP1.x = oMinP.x + aFontSize / 2 / mHS;
                oP2.x = oMinP.x - aFontSize / 2 / mHS;
                xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                oP1.y = oMaxP.y;
                oP2.y = oMaxP.y;
                oP1.x = oMaxP.x + aFontSize / 2 / mHS;
                oP2.x = oMaxP.x - aFontSize / 2 / mHS;
                xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");

                // All three lines are drawn before this zero-height check, so equal levels still
                // leave them in place.
                double CH = Math.Abs(P1.y - P2.y);
                if (CH < 0.000001) { return false; }
                // The label is anchored on the dimension line halfway between the two levels and
                // keeps the font's own orientation.
                gPoint InsP = new gPoint(oMinP.x, (oMinP.y+oMaxP.y)/2, 0);
                xDrawText2(Convert.ToString(CH), InsP, myFont, aColor, mHS, mVS);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Draws an aligned dimension parallel to P1–P2, offset by V4, with extension ticks at both
        /// ends and the true length as text rotated to match the line.
        /// </summary>
        private static bool AddLinearAlign(KXDwgDetails xDwgDetail, gPoint P1, gPoint P2)
        {
            try
            {
                // The swap makes P1 the left point, so both the branch on which level is higher
                // and the text angle below work from left to right.
                if (P1.x > P2.x)
                {
                    gPoint oP = new gPoint(P1.x, P1.y);
                    P1 = new gPoint(P2.x, P2.y);
                    P2=new gPoint(oP.x,oP.y);
                }
                
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "KX-Linear");
                int aColor = myFont.Color;
                double aFontSlope = 0;
                double aFontSize = 0.2;
                if (myFont != null) { aFontSize = myFont.Size; aColor = myFont.Color; aFontSlope = myFont.Oritentation; }
                double OSHeight = Convert.ToDouble(xDwgDetail.V4);
                double Phi = -Math.PI / 2;
                // Phi is taken from the scaled drawing geometry (dx·mHS over dy·mVS), so the
                // extension lines stand perpendicular to the dimension line as drawn. When both
                // levels are equal, Phi stays -π/2 and the offset is purely vertical.
                if (P1.y != P2.y)
                {
                    Phi = Math.Atan((P1.x - P2.x) * mHS / ((P1.y - P2.y) * mVS));
                }
                gPoint oP3 = new gPoint();
                gPoint oP4 = new gPoint();
                gPoint oP5 = new gPoint();
                gPoint oP6 = new gPoint();
                gPoint oP7 = new gPoint();
                gPoint oP8 = new gPoint();
                gPoint oP9 = new gPoint();
                // Flipping the signs keeps a positive V4 on the upper side whatever the slope.
                // With mHS = mVS = 1, P1 = (0,0) and P2 = (1,1) give Phi = π/4 and oP3 = P1 +
                // V4·(−0.707, 0.707). P1 = (0,1) and P2 = (1,0) give Phi = −π/4 and oP3 = P1 +
                // V4·(0.707, 0.707).
                if (P2.y > P1.y)
                {
                    oP3.x = P1.x - OSHeight * Math.Cos(Phi)/mHS;
                    oP3.y = P1.y + OSHeight * Math.Sin(Phi)/mVS;
                    // oP5–oP6 and oP7–oP8 are the end ticks. Each runs along the offset direction
                    // from V4 − size/2 to V4 + size/2, so it crosses the dimension line at its
                    // centre.
                    oP5.x = P1.x - (OSHeight - 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP5.y = P1.y + (OSHeight - 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP6.x = P1.x - (OSHeight + 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP6.y = P1.y + (OSHeight + 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP4.x = P2.x - OSHeight * Math.Cos(Phi)/mHS;
                    oP4.y = P2.y + OSHeight * Math.Sin(Phi)/mVS;
                    oP7.x = P2.x - (OSHeight - 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP7.y = P2.y + (OSHeight - 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP8.x = P2.x - (OSHeight + 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP8.y = P2.y + (OSHeight + 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                }
                else
                {
                    oP3.x = P1.x + OSHeight * Math.Cos(Phi)/mHS;
                    oP3.y = P1.y - OSHeight * Math.Sin(Phi)/mVS;
                    oP5.x = P1.x + (OSHeight - 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP5.y = P1.y - (OSHeight - 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP6.x = P1.x + (OSHeight + 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP6.y = P1.y - (OSHeight + 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP4.x = P2.x + OSHeight * Math.Cos(Phi)/mHS;
                    oP4.y = P2.y - OSHeight * Math.Sin(Phi)/mVS;
                    oP7.x = P2.x + (OSHeight - 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP7.y = P2.y - (OSHeight - 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                    oP8.x = P2.x + (OSHeight + 0.5 * aFontSize) * Math.Cos(Phi) / mHS;
                    oP8.y = P2.y - (OSHeight + 0.5 * aFontSize) * Math.Sin(Phi) / mVS;
                }

                oP9.x = (oP6.x + oP8.x) / 2;
                oP9.y = (oP6.y + oP8.y) / 2;

                if (myFont != null) { aColor = myFont.Color; }
                xDrawLine(oP3, oP4, aColor, mHS, mVS, "SOLID", "LW_20");
                xDrawLine(oP5, oP6, aColor, mHS, mVS, "SOLID", "LW_20");
                xDrawLine(oP7, oP8, aColor, mHS, mVS, "SOLID", "LW_20");

                // CH is the true distance between the points in OS and Z units, not the scaled
                // drawing length.
                double CH = Math.Sqrt((P1.x - P2.x) * (P1.x - P2.x) + (P1.y - P2.y) * (P1.y - P2.y));
                if (CH < 0.000001) { return false; }
                // The label sits at the midpoint of the dimension line oP3–oP4.
                gPoint InsP = new gPoint((oP3.x + oP4.x) / 2, (oP3.y + oP4.y) / 2, 0);
                string aText = Convert.ToString(CH);
                if (P1.x != P2.x)
                {
                    // The orientation is the line's angle in degrees in scaled space. For example,
                    // a rise of 1 over a run of 1 with mVS = 10 and mHS = 1 gives atan(10) ≈
                    // 84.3°. Equal x values keep the font's stored orientation.
                    myFont.Oritentation = 180 * Math.Atan((P1.y - P2.y) * mVS / ((P1.x - P2.x) * mHS)) / Math.PI;
                }
                xDrawText2(aText, InsP, myFont, aColor, mHS, mVS);
                // Puts back the orientation read earlier, so later text drawn with this font
                // object is not rotated.
                myFont.Oritentation = aFontSlope;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs each "105" row whose V14 condition passes through AddLeader1. A failed row is
        /// skipped.
        /// </summary>
        private static bool AddLeader()
        {
            try
            {
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "105");
                if (DwgDetail.Count == 0) { return true; }
                for (int i = 0; i < DwgDetail.Count; i++)
                {
                    if (KXEngine.EvaluateCondition(DwgDetail[i].V14) == false) { continue; }
                    AddLeader1(DwgDetail[i]);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Draws a two-segment leader from a point, an optional head block at its start, and one or
        /// more text lines at its end. The three points chain offsets divided by mHS or mVS: start
        /// = point + (V7, V8), bend = start + (V5, V6), end = bend + (V12, V13).
        /// </summary>
        private static bool AddLeader1(KXDwgDetails xDwgDetails)
        {
            try
            {
                KXPoint xP = new KXPoint();
                gFont myFont = gFonts.GetByName(xDwgDetails.xID, "KX - Leader");
                if (KXCS.GetPointFromNo(xDwgDetails.V1, out xP) == false) { return false; }
                gPoint oP1 = new gPoint(xP.OS, xP.Z, 0);

                oP1.x = oP1.x + Convert.ToDouble(xDwgDetails.V7) / mHS;
                oP1.y = oP1.y + Convert.ToDouble(xDwgDetails.V8) / mVS;

                gPoint oP2 = new gPoint();
                oP2.x = oP1.x + Convert.ToDouble(xDwgDetails.V5) / mHS;
                oP2.y = oP1.y + Convert.ToDouble(xDwgDetails.V6) / mVS;

                gPoint oP3 = new gPoint();
                oP3.x = oP2.x + Convert.ToDouble(xDwgDetails.V12) / mHS;
                oP3.y = oP2.y + Convert.ToDouble(xDwgDetails.V13) / mVS;

                xDrawLine(oP1, oP2, myFont.Color, mHS, mVS, "SOLID", "LW_20");
                xDrawLine(oP2, oP3, myFont.Color, mHS, mVS, "SOLID", "LW_20");
                // aSlope is the direction from oP1 to oP2 in radians in scaled space and becomes
                // the head block's rotation. Atan covers only −π/2 to π/2, so π is added when the
                // segment points left; dx = −1 and dy = −1 at unit scales give π/4 + π = 5π/4. A
                // nearly vertical segment (|dx| < 0.0001) gets 3π/2 pointing down and π/2 pointing
                // up.
                double aSlope = 0;
                if (oP2.x != oP1.x)
                {
                    aSlope = Math.Atan((oP2.y - oP1.y)*mVS / ((oP2.x - oP1.x)*mHS));
                }

                if (Math.Abs(oP1.x - oP2.x) < 0.0001)
                {
                    if (oP1.y > oP2.y)
                    {
                        aSlope = 4.71238898038469;
                    }
                    else
                    {
                        aSlope = 1.5707963267948966;
                    }
                }
                else
                {
                    if (oP1.x > oP2.x)
                    {
                        aSlope = aSlope + Math.PI;
                    }
                }

                // V11 names the head's DXF file: "-" selects the default file and "None" draws no
                // head. The block name is the file name minus its last four characters, so
                // "LeaderHead.dxf" becomes "LeaderHead".
                string LeaderB = xDwgDetails.V11;
                if (LeaderB == "-")
                {
                    LeaderB = "LeaderHead.dxf";
                }

                if (LeaderB != "None")
                {
                    string xBlockName = LeaderB.Substring(0, LeaderB.Length - 4);
                    vdBlock xBlock = mDocument.Blocks.FindName(xBlockName);
                    // A block not yet in the document is loaded from the Blocks folder under
                    // CQBVar.Path.Drive, or else from the project folder. If neither file exists,
                    // no head is drawn but the leader text still follows.
                    if (xBlock == null)
                    {
                        string dxfPath = CQBVar.Path.Drive + "Blocks\\" + LeaderB;
                        if (File.Exists(dxfPath) == false)
                        {
                            dxfPath = CQBVar.Path.xProj + "\\" + LeaderB;
                        }
                        if (File.Exists(dxfPath) == true)
                        {
                            mDocument.Blocks.AddFromFile(dxfPath, true);
                            xBlock = mDocument.Blocks.FindName(xBlockName);
                        }
                    }
                    if (xBlock != null)
                    {
                        if (mDocument.Blocks.FindName(xBlockName) != null)
                        {
                            vdInsert pInsert = new vdInsert(mDocument);
                            pInsert.Block = mDocument.Blocks.FindName(xBlockName);
                            // The insert goes straight into the model rather than through
                            // xDrawLine, so its point is multiplied by mHS and mVS here.
                            pInsert.InsertionPoint = new gPoint(oP1.x * mHS, oP1.y * mVS);
                            pInsert.PenColor.ColorIndex = 6;
                            pInsert.Rotation = aSlope;
                            pInsert.Xscale = 1;
                            pInsert.Yscale = 1;
                            pInsert.CreateDefaultAttributes();
                            mDocument.Model.Entities.AddItem(pInsert);
                        }
                    }
                }

                // V3 picks what the label shows, and "-" leaves it empty. Each number is formatted
                // with the font's Precision as a .NET custom format; for example, Precision "0.00"
                // turns 12.3456 into "12.35".
                string aText = "";
                if (xDwgDetails.V3 == "OS")
                {
                    aText = "OS : " + string.Format("{0:" + myFont.Precision + "}", xP.OS);
                }
                else if (xDwgDetails.V3 == "RL")
                {
                    aText = "RL : " + string.Format("{0:" + myFont.Precision + "}", xP.Z);
                }
                else if (xDwgDetails.V3 == "OS,RL")
                {
                    aText = "OS : " + string.Format("{0:" + myFont.Precision + "}", xP.OS) + "," + "RL : " + string.Format("{0:" + myFont.Precision + "}", xP.Z); ;
                }
                else if (xDwgDetails.V3 == "X")
                {
                    aText = "X : " + string.Format("{0:" + myFont.Precision + "}", xP.X);
                }
                else if (xDwgDetails.V3 == "Y")
                {
                    aText = "Y : " + string.Format("{0:" + myFont.Precision + "}", xP.Y);
                }
                else if (xDwgDetails.V3 == "X,Y")
                {
                    aText = "X : " + string.Format("{0:" + myFont.Precision + "}", xP.X) + "," + "Y : " + string.Format("{0:" + myFont.Precision + "}", xP.Y); ;
                }
                else if (xDwgDetails.V3 == "PtName,OS,RL")
                {
                    aText = xDwgDetails.V1 + " : " + "OS : " + string.Format("{0:" + myFont.Precision + "}", xP.OS) + "," + "RL : " + string.Format("{0:" + myFont.Precision + "}", xP.Z);
                }
                else if (xDwgDetails.V3 == "PtName,OS")
                {
                    aText = xDwgDetails.V1 + " : " + "OS : " + string.Format("{0:" + myFont.Precision + "}", xP.OS);
                }
                else if (xDwgDetails.V3 == "-")
                {
                }
                else
                {
                    // Any other V3 is split on ':' and passed to GetDataBlockCellValue as (second
                    // part, first part). A value without ':' throws, and the method returns false
                    // after the lines and head are already drawn.
                    string[] xA = xDwgDetails.V3.Split(':');
                    aText = GetDataBlockCellValue(xA[1].Trim(), xA[0].Trim(), myFont);
                }

                // ';' separates lines. The first line is drawn at oP3 and each later one 1.2 ×
                // font size, divided by mVS, lower; size 0.25 gives a step of 0.3/mVS. oP3 itself
                // is moved.
                string[] xB = aText.Split(';');
                double dY = 0;
                for (int i = 0; i < xB.Length; i++)
                {
                    oP3.y = oP3.y - dY / mVS;
                    xDrawText2(xB[i], oP3, myFont, myFont.Color, mHS, mVS);
                    dY = myFont.Size * 1.2;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends every "108" row to AddVariable1. Unlike the other entry methods, it evaluates no
        /// condition and has no separate empty-list return.
        /// </summary>
        private static bool AddVariable()
        {
            try
            {
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "108");
                for (int i = 0; i < DwgDetail.Count; i++)
                {
                    AddVariable1(DwgDetail[i]);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Draws a data-block value as text at a point shifted by (V3, V4) in OS and Z units.
        /// Unlike in AddLeader1, these offsets are not divided by mHS or mVS.
        /// </summary>
        private static bool AddVariable1(KXDwgDetails xDwgDetail)
        {
            try
            {
                KXPoint xP = new KXPoint();
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "Variable");
                int aColor = myFont.Color;
                if (KXCS.GetPointFromNo(xDwgDetail.V1, out xP) == false) { return false; }
                xP.X = xP.OS + Convert.ToDouble(xDwgDetail.V3);
                xP.Y = xP.Z + Convert.ToDouble(xDwgDetail.V4);
                gPoint ip = new gPoint(xP.X, xP.Y, 0);
                // The cell is looked up with V5 and V2 through GetDataBlockCellValue, and the font
                // is passed along.
                string aText = GetDataBlockCellValue(xDwgDetail.V5, xDwgDetail.V2, myFont);
                double aMul = 1;
                double aPrecision = 0;
                double.TryParse(xDwgDetail.V7, out aMul);
                // A value that parses as a number is multiplied by V7 and reprinted, so "0.5" with
                // V7 = "100" becomes "50". Text that is not numeric is shown as returned.
                if (double.TryParse(aText, out aPrecision) == true)
                {
                    aText = (aPrecision * aMul).ToString();
                }
                // Multi-line text uses ';' and the same 1.2 × font size step as AddLeader1.
                string[] xA = aText.Split(';');
                double dY = 0;
                for (int i = 0; i < xA.Length; i++)
                {
                    ip.y = ip.y - dY / mVS;
                    xDrawText2(xA[i], ip, myFont, myFont.Color, mHS, mVS);
                    dY = myFont.Size * 1.2;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Sends every "107" row to AddVerticals1 without evaluating a condition.
        /// </summary>
        private static bool AddVerticals()
        {
            try
            {
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "107");
                if (DwgDetail.Count == 0) { return true; }
                for (int i = 0; i < DwgDetail.Count; i++)
                {
                    AddVerticals1(DwgDetail[i]);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Draws a vertical line at a point's OS, spanning part or all of the band between mMinY
        /// and mMaxY, plus an optional label.
        /// </summary>
        private static bool AddVerticals1(KXDwgDetails xDwgDetail)
        {
            try
            {
                KXPoint xP = new KXPoint();
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "KX - Verticals");
                if (KXCS.GetPointFromNo(xDwgDetail.V1, out xP) == false) { return false; }
                // mMinY and mMaxY are used unscaled, so OS and Z are multiplied by mHS and mVS
                // here and the draw calls get scale 1. oP1 is the label anchor and starts at the
                // bottom of the band.
                gPoint oP1 = new gPoint(xP.OS * mHS, mMinY);
                string LW = "SOLID";
                // A "0" in V10 or V12 keeps the default. These two strings reach xDrawLine in the
                // same positions as "SOLID" and "LW_20" in the other calls.
                if (xDwgDetail.V10 != "0") { LW = xDwgDetail.V10; }
                string LT = "LW_20";
                if (xDwgDetail.V12 != "0") { LT = xDwgDetail.V12; }
                // V11 must be an integer color. Other text throws, and the row returns false
                // before anything is drawn.
                int aColor =Convert.ToInt32( xDwgDetail.V11 );

                // V8 selects the span: "0" bottom to top, "1" bottom up to the point's level, "2"
                // top down to the point's level, "3" a fixed height. Any other V8 draws no line
                // but still draws the label.
                if (xDwgDetail.V8 == "0")
                {
                    xDrawLine(new gPoint(xP.OS*mHS,mMinY), new gPoint(xP.OS * mHS,mMaxY), aColor, 1, 1,LW,LT);
                }
                else if (xDwgDetail.V8 == "1")
                {
                    xDrawLine(new gPoint(xP.OS * mHS, mMinY), new gPoint(xP.OS * mHS,xP.Z* mVS), aColor, 1, 1, LW, LT);
                }
                else if (xDwgDetail.V8 == "2")
                {
                    xDrawLine(new gPoint(xP.OS * mHS, mMaxY), new gPoint(xP.OS * mHS, xP.Z * mVS), aColor, 1, 1, LW, LT);
                    oP1.y = mMaxY;
                }
                else if (xDwgDetail.V8 == "3")
                {
                    // V13 is either a number or a name passed to KXParameters.GetValue with mCh. A
                    // positive height rises from mMinY; zero or negative hangs from mMaxY and
                    // moves the label to the top. Example: aH = 2, mVS = 10 and mMinY = 0 draw
                    // from 0 to 20.
                    double aH = 0;
                    if (double.TryParse(xDwgDetail.V13, out aH)==false)
                    {
                        aH = KXParameters.GetValue(xDwgDetail.V13, mCh);
                    }
                    if (aH > 0)
                    {
                        xDrawLine(new gPoint(xP.OS * mHS, mMinY), new gPoint(xP.OS * mHS, mMinY+aH*mVS), aColor, 1, 1, LW, LT);
                    }
                    else
                    {
                        xDrawLine(new gPoint(xP.OS * mHS, mMaxY), new gPoint(xP.OS * mHS, mMaxY + aH * mVS), aColor, 1, 1, LW, LT);
                        oP1.y = mMaxY;
                    }
                }

                // A V3 of "-" means no label. If V9 is "1", V3 is printed as written; otherwise V3
                // is a name, and its KXParameters value at mCh is printed.
                string aText = xDwgDetail.V3; 
                if (aText != "-")
                {
                    string jjj;
                    if (xDwgDetail.V9 == "1")
                    {
                        jjj = xDwgDetail.V3;
                    }
                    else
                    {
                        jjj = Convert.ToString(KXParameters.GetValue(aText, mCh));
                    }

                    xDrawText2(jjj, oP1, myFont, aColor, 1, 1);
                }

                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Runs each "103" row whose V11 condition passes through AddPercentSlope1.
        /// </summary>
        private static bool AddPercentSlope()
        {
            try
            {
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "103");
                if (DwgDetail.Count == 0) { return true; }
                for (int i = 0; i < DwgDetail.Count; i++)
                {
                    if (KXEngine.EvaluateCondition(DwgDetail[i].V11) == false) { continue; }
                    AddPercentSlope1(DwgDetail[i]);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Labels the grade between points V1 and V2 as a percentage rounded to three decimals,
        /// placed at their midpoint, with an arrow when V10 is "1".
        /// </summary>
        private static bool AddPercentSlope1(KXDwgDetails xDwgDetail)
        {
            try
            {
                KXPoint P1 = new KXPoint();
                gFont myFont = gFonts.GetByName(xDwgDetail.xID, "KX-% Slope");
                int aColor = myFont.Color;
                if (KXCS.GetPointFromNo(xDwgDetail.V1, out P1) == false) { return false; }
                KXPoint P2 = new KXPoint();
                if (KXCS.GetPointFromNo(xDwgDetail.V2, out P2) == false) { return false; }
                double Sign = 1;
                // Sign makes the result independent of point order, since a left-to-right rise
                // always prints as positive. Points less than 0.0001 apart in offset give no
                // label. For example, Z 10→9.8 over an offset of 0→4 gives Sign·(9.8−10)/|4−0|·100
                // = −5, shown as -5%.
                if (P1.OS > P2.OS) { Sign = -1; }

                if (Math.Abs(P1.OS - P2.OS) < 0.0001) { return false; }
                string aText = Convert.ToString(Math.Round(Sign * (P2.Z - P1.Z) / Math.Abs(P2.OS - P1.OS) * 100, 3));
                // The midpoint is in OS and Z units, and xDrawText2 is given mHS and mVS.
                gPoint am = new gPoint((P1.OS + P2.OS) / 2, (P1.Z + P2.Z) / 2, 0);

                // The raised point is used for both the arrow and the label, since am is shifted
                // in place before either is drawn.
                if (xDwgDetail.V10 == "1")
                {
                    am.y =am.y+myFont.Size;
                    AddPerSlopeArrow(xDwgDetail, am, P1, P2, myFont);
                }

                // The suffix is set on the font object itself before the label is drawn.
                myFont.Suffix = "%";
                xDrawText2(aText,am, myFont, aColor, mHS, mVS);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Draws an arrow along the P1–P2 grade, centred at xInsPoint plus the font's dX and dY,
        /// with its head at the lower end. Sizes come straight from the font size, without dividing
        /// by mHS or mVS.
        /// </summary>
        private static bool AddPerSlopeArrow(KXDwgDetails xDwgDetail, gPoint xInsPoint, KXPoint P1, KXPoint P2, gFont xFont)
        {
            try
            {
                gPoint oP1 = new gPoint();
                gPoint oP2 = new gPoint();
                double aSize = xFont.Size;
                double m = 0;
                // m is the grade dZ/dOS in unscaled units, and equal OS values leave it at 0. The
                // shaft runs 2 × size either side of the centre in OS and rises 2 × size × m.
                if (P2.OS != P1.OS) { m = (P2.Z - P1.Z) / (P2.OS - P1.OS); }
                double Phi = Math.Atan(m);
                int aColor = xFont.Color;

                oP1.x = xInsPoint.x + aSize * 2 + xFont.dX;
                oP1.y = xInsPoint.y + aSize * 2 * m + xFont.dY;
                oP2.x = xInsPoint.x - aSize * 2 + xFont.dX;
                oP2.y = xInsPoint.y - aSize * 2 * m + xFont.dY;
                xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                // The head goes on the lower end: the right end (oP1) when m < 0 and the left end
                // (oP2) when m > 0. Each barb is one font size long, set 15° either side of the
                // slope angle and pointing back up the shaft. A flat grade (m = 0) gets no head.
                if (m < 0)
                {
                    oP2.x = oP1.x - aSize * Math.Cos(Phi + 15 * Math.PI / 180);
                    oP2.y = oP1.y - aSize * Math.Sin(Phi + 15 * Math.PI / 180);
                    xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                    oP2.x = oP1.x - aSize * Math.Cos(Phi - 15 * Math.PI / 180);
                    oP2.y = oP1.y - aSize * Math.Sin(Phi - 15 * Math.PI / 180);
                    xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                }
                else if(m > 0)
                {
                    oP1.x = oP2.x + aSize * Math.Cos(Phi + 15 * Math.PI / 180);
                    oP1.y = oP2.y + aSize * Math.Sin(Phi + 15 * Math.PI / 180);
                    xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                    oP1.x = oP2.x + aSize * Math.Cos(Phi - 15 * Math.PI / 180);
                    oP1.y = oP2.y + aSize * Math.Sin(Phi - 15 * Math.PI / 180);
                    xDrawLine(oP1, oP2, aColor, mHS, mVS, "SOLID", "LW_20");
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Groups the "102" rows by V1 read as an integer and walks the groups in ascending order.
        /// Each group goes to AddHorWidths1 if its first row's V6 condition passes.
        /// </summary>
        private static bool AddHorWidths()
        {
            try
            {
                List<KXDwgDetails> DwgDetail = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "102");
                if (DwgDetail.Count == 0) { return true; }
                // A V1 that is not an integer throws and ends the whole pass with false.
                List<int> LineNos = DwgDetail.Select(p => Convert.ToInt32(p.V1)).Distinct().ToList();
                LineNos.Sort();
                for (int i = 0; i < LineNos.Count; i++)
                {
                    // Rows are matched by comparing V1 text with the integer's string form, so V1
                    // must be written that way ("3", not "03"). Otherwise the group is empty,
                    // xSameD[0] throws, and the pass ends with false.
                    List<KXDwgDetails> xSameD = DwgDetail.FindAll(p => p.V1 == LineNos[i].ToString());
                    if (KXEngine.EvaluateCondition(xSameD[0].V6) == false) { continue; }
                    AddHorWidths1(xSameD);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
    }
}
