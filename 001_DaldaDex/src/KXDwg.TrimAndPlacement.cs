/*
 * Builds the drawing for one chainage: it places blocks and tables relative to a bounding box kept
 * in shared static fields, and trims or extends the lines drawn for levels. xAddDwgDetailsPre and
 * xAddDwgDetailsPost each loop over the type assignments for a chainage. For each type they store
 * the type number in CQBVar.KX.TypeNo, replace the filtered detail lists mTypeDwgDetails and
 * mTypeDwgDetails1, and then call a fixed sequence of drawing routines. CheckForMinMax grows the
 * box mMinX..mMaxY point by point, ResetMinMaxXY pads and rounds it, and the CalInsPt methods then
 * offset insertion points from its corners or centres. Most methods catch every exception and
 * report it only as a false return, or by returning nothing.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex {
    public partial class KXDwg {
        /// <summary>
        /// Picks an anchor on the bounding box and adds dX and dY to it. For example, with mMinX =
        /// 10, mMaxX = 50 and "CentreTop" with dX = 2, the result is x = 32 and y = mMaxY + dY. A
        /// corner string that matches none of the six names leaves IP as the freshly constructed
        /// gPoint.
        /// </summary>
        private static bool CalInsPtForDwgBlock(double dX, double dY, string BorderCorner,
            out gPoint IP) {

            IP = new gPoint();
            try {
                if (BorderCorner == "LeftBottom") {
                    IP.x = mMinX + dX;
                    IP.y = mMinY + dY;
                }
                else if (BorderCorner == "LeftTop") {
                    IP.x = mMinX + dX;
                    IP.y = mMaxY + dY;
                }
                else if (BorderCorner == "RightBottom") {
                    IP.x = mMaxX + dX;
                    IP.y = mMinY + dY;
                }
                else if (BorderCorner == "RightTop") {
                    IP.x = mMaxX + dX;
                    IP.y = mMaxY + dY;
                }
                else if (BorderCorner == "CentreBottom") {
                    IP.x = (mMinX + mMaxX) / 2 + dX;
                    IP.y = mMinY + dY;
                }
                else if (BorderCorner == "CentreTop") {
                    IP.x = (mMinX + mMaxX) / 2 + dX;
                    IP.y = mMaxY + dY;
                }
                // This reports success even when BorderCorner matched no branch, so true does not
                // mean IP was set from the box.
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Writes the whole document to xName using the "DXF2000" format string; any exception from
        /// the save becomes false.
        /// </summary>
        internal static bool SaveDwgForSingleDwgMultiLayer(string xName) {
            try {
                mDocument.SaveAs(xName, null, "DXF2000");
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// First pass for chainage xCH: for each assigned type it sets the shared type number,
        /// filters both detail lists to that type and runs the add routines in the fixed order
        /// below. An exception partway through returns false, and whatever earlier types already
        /// drew stays drawn.
        /// </summary>
        internal static bool xAddDwgDetailsPre(double xCH) {
            try {
                List<KXTypeAssign> LV = KXTypeAssigns.GetListForCH(xCH);
                // This is reset before the null check, so the next call starts with the first-type
                // flag raised even if this call finds no assignments.
                mFirstType = true;
                if (LV == null) { return false; }

                for (int i = 0; i < LV.Count; i++) {

                    // Convert.ToInt16 throws on values outside the Int16 range or on unparseable
                    // text; the catch turns that into false for the whole pass.
                    CQBVar.KX.TypeNo = Convert.ToInt16(LV[i].TypeNo);

                    // These filtered lists are shared static state, overwritten on every
                    // iteration, so each set of calls below sees only the current type's rows.
                    mTypeDwgDetails1 = mDwgDetails1.FindAll(p => p.xType == CQBVar.KX.TypeNo);

                    mTypeDwgDetails = mDwgDetails.FindAll(p => p.xType == CQBVar.KX.TypeNo);
                    AddLinear();
                    AddHorWidths();
                    AddCutWidths();
                    AddTTR();
                    AddPercentSlope();
                    AddSlope();
                    AddLeader();
                    AddVariable();
                    xSetParamBTRBox();
                    // The border and graph are drawn once, for the first type in the list; later
                    // types skip them.
                    if (mFirstType) {
                        AddBorderAndGraph();
                        mFirstType = false;
                    }
                    AddVerticals();
                    AddBottomTextRows();
                    AddASDBlock();
                    AddASDLoopBlock();
                    AddDwgDetailsDwgBlock();
                    AddRLChartBlock();
                }

                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Second pass for the same chainage. It repeats the per-type setup of the first pass, then
        /// trims levels, hatches them and adds the data block, in that order. It returns false when
        /// no assignment list is found or any step throws.
        /// </summary>
        internal static bool xAddDwgDetailsPost(double xCH) {
            try {

                List<KXTypeAssign> LV = KXTypeAssigns.GetListForCH(xCH);
                if (LV == null) { return false; }

                for (int i = 0; i < LV.Count; i++) {

                    CQBVar.KX.TypeNo = Convert.ToInt16(LV[i].TypeNo);

                    mTypeDwgDetails1 = mDwgDetails1.FindAll(p => p.xType == CQBVar.KX.TypeNo);

                    mTypeDwgDetails = mDwgDetails.FindAll(p => p.xType == CQBVar.KX.TypeNo);

                    TrimLevels();
                    HatchLevels();
                    AddDataBlock();
                }

                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Rounds down to a multiple of RoundFactor by stepping from zero one factor at a time, so
        /// the loop runs about |x| / RoundFactor times. For x = 7.3 and factor 2 it reaches 8,
        /// stops and returns 6. For x = -7.3 it steps -2, -4, -6, -8 and returns -8.
        /// </summary>
        private static double FloorToMultiple(double xToBeRounded, double RoundFactor) {
            double floor = 0;

            // A zero or negative factor would make the do-while loops below never end, so factors
            // outside this range return the input unchanged.
            if (RoundFactor < 0.0001 || RoundFactor > 999) {
                return xToBeRounded;
            }
            if (xToBeRounded == 0) {
                return xToBeRounded;
            }
            if (xToBeRounded < 0) {
                do {
                    floor = floor - RoundFactor;
                }
                while (floor > xToBeRounded);
                return floor;

            }
            else if (xToBeRounded > 0) {
                do {
                    floor = floor + RoundFactor;
                }
                while (floor < xToBeRounded);
                return floor - RoundFactor;

            }
            return xToBeRounded;
        }
        /// <summary>
        /// Rounds up to a multiple of RoundFactor by the same stepping from zero. For x = 7.3 and
        /// factor 2 it returns 8. For x = -7.3 it stops at -8 and returns -6.
        /// </summary>
        private static double CeilingToMultiple(double xToBeRounded, double RoundFactor) {
            double Ceil = 0;

            // The lower limit here is 1, not the 0.0001 used by FloorToMultiple, so a factor such
            // as 0.5 rounds floors but leaves ceilings unchanged.
            if (RoundFactor < 1 || RoundFactor > 999) {
                return xToBeRounded;
            }
            if (xToBeRounded == 0) {
                return xToBeRounded;
            }
            if (xToBeRounded < 0) {
                do {
                    Ceil = Ceil - RoundFactor;
                }
                while (Ceil > xToBeRounded);
                return Ceil + RoundFactor;

            }
            else if (xToBeRounded > 0) {
                do {
                    Ceil = Ceil + RoundFactor;
                }
                while (Ceil < xToBeRounded);
                return Ceil;

            }
            return xToBeRounded;
        }
        /// <summary>
        /// Runs TrimLevel1 for every "Trim" row of the current type. A failed row does not stop the
        /// others, because each result is discarded.
        /// </summary>
        private static bool TrimLevels() {
            try {
                List<KXDwgDetails> mDwgTrimLevel = mTypeDwgDetails.FindAll(p => p.xItem == "Trim");
                if (mDwgTrimLevel == null) { return true; }

                for (int i = 0; i < mDwgTrimLevel.Count; i++) {
                    TrimLevel1(mDwgTrimLevel[i]);
                }


                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// V1 and V2 name the low and high levels after a four-character prefix; the prefix is
        /// dropped both for the level lookup and for matching point LvNo values. If GetAreaLayer
        /// cannot build strips between the two levels, the level is left untouched and true is
        /// returned. Otherwise the existing figures for the level are deleted and only the selected
        /// strip segments are redrawn in the level's colour.
        /// </summary>
        private static bool TrimLevel1(KXDwgDetails xDwgDetailTrim) {
            try {
                // Substring(4) throws for a V1 shorter than four characters; the catch turns that
                // into false.
                KXLevel KL = KXLevels.GetByNo(xDwgDetailTrim.V1.Substring(4));
                if (KL == null) { return false; }
                int LevelColor = KL.xColor;

                List<KXPoint> LowLevelPts = new List<KXPoint>();
                List<KXPoint> HighLevelPts = new List<KXPoint>();
                List<gRepAreaDetails> PlacedPattern = new List<gRepAreaDetails>();
                LowLevelPts = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetailTrim.V1.Remove(0, 4));
                HighLevelPts = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetailTrim.V2.Remove(0, 4));
                double TL = 0; double TR = 0;
                if (!gKXArea.GetAreaLayer(LowLevelPts, HighLevelPts, ref TL, ref TR, ref PlacedPattern)) { return true; }


                // Deletion happens only after the strips were computed, so a level whose area
                // could not be built keeps its original figures.
                DeleteLvFromDrawing(KL.xName.ToString());


                // V3 chooses which side survives. With DpCutLow = 1, a strip with RL11 = 100 and
                // RL21 = 101 gives (100 - 101) * 1 = -1 < 0 and is drawn. With -1 only strips
                // where the first level is higher are drawn, and with 0 the product is never
                // negative, so nothing is drawn.
                int DpCutLow = Convert.ToInt32(xDwgDetailTrim.V3);

                int i = 0;
                for (; i < PlacedPattern.Count; i++) {
                    if (((PlacedPattern[i].RL11 - PlacedPattern[i].RL21) * DpCutLow) < 0 ||
                        ((PlacedPattern[i].RL12 - PlacedPattern[i].RL22) * DpCutLow) < 0) {

                        gPoint FirstPoint = new gPoint(PlacedPattern[i].OS1, PlacedPattern[i].RL11);
                        gPoint SecondPoint = new gPoint(PlacedPattern[i].OS2, PlacedPattern[i].RL12);

                        // The segment drawn is the first level's edge across the strip, from (OS1,
                        // RL11) to (OS2, RL12).
                        xDrawLine(FirstPoint, SecondPoint, LevelColor, mHS, mVS, "SOLID", "LW_20");
                    }
                }
                // After the loop i equals PlacedPattern.Count, so i - 1 is the last strip. The
                // extension is drawn outside the span from the first strip's OS1 to the last
                // strip's OS2.
                if (xDwgDetailTrim.V5 == "1") { xTrimAddExt(LowLevelPts, PlacedPattern[0].OS1, PlacedPattern[i - 1].OS2, LevelColor); }
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Draws the parts of a level's polyline that lie left of LE and right of RE. The points
        /// are sorted into a new list, so the caller's order is unchanged. With offsets 0, 5, 10
        /// and 15 and LE = 7, it draws 0 to 5, then reaches 10 (at least 7) and draws from 5 to the
        /// interpolated point at 7. An empty list throws on index 0 and returns false.
        /// </summary>
        private static bool xTrimAddExt(List<KXPoint> LevelToTrim, double LE, double RE, int xColor) {
            try {
                LevelToTrim = LevelToTrim.OrderBy(p => p.OS).ToList();


                if (LevelToTrim[0].OS < LE) {
                    for (int i = 1; i < LevelToTrim.Count; i++) {
                        if (LevelToTrim[i].OS >= LE) {
                            // This value is only a placeholder: the out argument replaces it, and
                            // the boolean result of the lookup below is not checked.
                            KXPoint MidPoint = new KXPoint(mCh, LE, 0);

                            // The point at LE is taken on the level of the first sorted point, at
                            // the current chainage mCh.
                            KXCS.GetPointOnLevelForOS(LevelToTrim[0].LvNo, mCh, LE, out MidPoint, true);
                            gPoint P1 = new gPoint(LevelToTrim[i - 1].OS, LevelToTrim[i - 1].Z);
                            gPoint P2 = new gPoint(MidPoint.OS, MidPoint.Z);

                            xDrawLine(P1, P2, xColor, mHS, mVS, "SOLID", "LW_20");

                            break;
                        }
                        else {
                            gPoint P1 = new gPoint(LevelToTrim[i - 1].OS, LevelToTrim[i - 1].Z);
                            gPoint P2 = new gPoint(LevelToTrim[i].OS, LevelToTrim[i].Z);
                            xDrawLine(P1, P2, xColor, mHS, mVS, "SOLID", "LW_20");
                        }

                    }


                }

                // This is the mirror image of the left side: it walks from the last point towards
                // lower offsets until it finds one at or left of RE, then closes the gap with the
                // interpolated point at RE.
                if (LevelToTrim[LevelToTrim.Count - 1].OS > RE) {

                    for (int i = LevelToTrim.Count - 2; i >= 0; i--) {
                        if (LevelToTrim[i].OS <= RE) {
                            KXPoint MidPoint = new KXPoint(mCh, RE, 0);

                            KXCS.GetPointOnLevelForOS(LevelToTrim[0].LvNo, mCh, RE, out MidPoint, true);

                            gPoint P1 = new gPoint(LevelToTrim[i + 1].OS, LevelToTrim[i + 1].Z);
                            gPoint P2 = new gPoint(MidPoint.OS, MidPoint.Z);


                            xDrawLine(P1, P2, xColor, mHS, mVS, "SOLID", "LW_20");

                            break;
                        }
                        else {
                            gPoint P1 = new gPoint(LevelToTrim[i + 1].OS, LevelToTrim[i + 1].Z);
                            gPoint P2 = new gPoint(LevelToTrim[i].OS, LevelToTrim[i].Z);
                            xDrawLine(P1, P2, xColor, mHS, mVS, "SOLID", "LW_20");
                        }
                    }

                }
                return true;
            }
            catch (Exception) { return false; }

        }
        /// <summary>
        /// Marks every active-layout figure whose "xName" extended property matches the given text
        /// as deleted; the caller passes a level's name. Figures with no extended properties, or no
        /// "xName" entry, are skipped.
        /// </summary>
        private static bool DeleteLvFromDrawing(string LevelNo) {
            try {
                foreach (vdFigure Fig in mDocument.ActiveLayOut.Entities) {
                    if (Fig.XProperties.Count > 0) {
                        object xLvNo = Fig.XProperties["xName"];
                        if (xLvNo != null) {
                            if (xLvNo.ToString() == LevelNo) {
                                Fig.Deleted = true;
                            }
                        }

                    }
                }
                // The purge runs only after marking, so the entity collection is not changed while
                // the foreach enumerates it.
                mDocument.ClearEraseItems();

                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Block width is Cols * CellW + dW plus half a cell, and height is Rows * CellH.
        /// BlockCorner shifts the block so that the named corner lands on the anchor, and
        /// BorderCorner picks that anchor on the bounding box. For example, Rows = 3, Cols = 2,
        /// CellH = 5, CellW = 10 and dW = 0 give 25 by 15. RightTop/RightTop with mMaxX = 100 and
        /// mMaxY = 80 then gives IP = (75, 65), which puts the block's top-right at the box corner.
        /// </summary>
        private static bool CalInsPtForDataBlock(int Rows, int Cols, double dX, double dY,
            double CellH, double CellW, string BorderCorner, string BlockCorner,
            out gPoint IP, double dW) {

            IP = new gPoint();
            try {
                double BlockWidth = Cols * CellW + dW + 0.5 * CellW;
                double BlockHeight = Rows * CellH;

                double X = 0, Y = 0;

                if (BlockCorner == "LeftBottom") {
                    X = 0; Y = 0;
                }
                else if (BlockCorner == "LeftTop") {
                    X = 0; Y = -1 * BlockHeight;
                }
                else if (BlockCorner == "RightBottom") {
                    X = -1 * BlockWidth; Y = 0;
                }

                else if (BlockCorner == "RightTop") {
                    X = -1 * BlockWidth; Y = -1 * BlockHeight;
                }
                else if (BlockCorner == "CentreBottom") {
                    X = -0.5 * BlockWidth; Y = 0;
                }
                else if (BlockCorner == "CentreTop") {
                    X =
                    -0.5 * BlockWidth; Y = -1 * BlockHeight;
                }

                if (BorderCorner == "LeftBottom") {
                    IP.x = mMinX + X + dX;
                    IP.y = mMinY + Y + dY;
                }
                else if (BorderCorner == "LeftTop") {
                    IP.x = mMinX + X + dX;
                    IP.y = mMaxY + Y + dY;
                }
                else if (BorderCorner == "RightBottom") {
                    IP.x = mMaxX + X + dX;
                    IP.y = mMinY + Y + dY;
                }
                else if (BorderCorner == "RightTop") {
                    IP.x = mMaxX + X + dX;
                    IP.y = mMaxY + Y + dY;
                }
                else if (BorderCorner == "CentreBottom") {
                    IP.x = (mMinX + mMaxX) / 2 + X + dX;
                    IP.y = mMinY + Y + dY;
                }
                else if (BorderCorner == "CentreTop") {
                    IP.x = (mMinX + mMaxX) / 2 + X + dX;
                    IP.y = mMaxY + Y + dY;
                }
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Expands the bounding box by the point grown by dX horizontally and dY vertically. mFirst
        /// must be true before the first point, so that the box starts from that point rather than
        /// from values left over from earlier use.
        /// </summary>
        private static void CheckForMinMax(KXPoint xPoint, double dX, double dY) {
            try {
                if (mFirst) {
                    mMinX = xPoint.OS - dX; mMinY = xPoint.Z - dY;
                    mMaxX = xPoint.OS + dX; mMaxY = xPoint.Z + dY;
                    mFirst = false;
                }
                else {
                    if (mMinX > xPoint.OS - dX) { mMinX = xPoint.OS - dX; }
                    if (mMaxX < xPoint.OS + dX) { mMaxX = xPoint.OS + dX; }
                    if (mMinY > xPoint.Z - dY) { mMinY = xPoint.Z - dY; }
                    if (mMaxY < xPoint.Z + dY) { mMaxY = xPoint.Z + dY; }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reloads the cross-section for mCh, then moves each side of the bounding box according to
        /// the "Margins" row. "Ref Point" sets the side to a named point's offset or level, "Min-X"
        /// and similar entries push it out by a parameter value divided by the scale, and "Fixed"
        /// sets it absolutely. Non-fixed sides are then rounded outward. For example, mMinX = 13.2
        /// with a Min-X margin of 5, mHS = 1 and xHeavy = 5 becomes 8.2 and then floors to 5.
        /// </summary>
        private static void ResetMinMaxXY(double xHeavy, double YRlInc) {
            try {

                KXCS.Deserialise(mCh);

                KXPoint TP = new KXPoint();


                KXDwgDetails xDwgMargins = DwgDetails.GetNonTypeItem("Margins");

                // Steps below 0.1 are replaced by 1 so the rounding below always has a usable
                // step.
                if (xHeavy < 0.1) { xHeavy = 1; }
                if (YRlInc < 0.1) { YRlInc = 1; }


                // With no Margins row, each side is padded by one unit and all four are rounded.
                if (xDwgMargins == null) {//Default
                    mMinX = mMinX - 1;
                    mMaxX = mMaxX + 1;
                    mMaxY = mMaxY + 1;
                    mMinY = mMinY - 1;
                }
                else {
                    if (xDwgMargins.V1 == "Ref Point") {
                        if (KXCS.GetPointFromNo(xDwgMargins.V2, out TP)) {
                            mMinX = TP.OS;
                        }
                    }
                    else {
                        // The parameter is evaluated at the current chainage. A V1 value other
                        // than "Min-X" or "Fixed" leaves mMinX as it was.
                        double xValue = KXParameters.GetValue(xDwgMargins.V2, mCh);
                        if (xDwgMargins.V1 == "Min-X") {
                            // Dividing by mHS, the factor AddBlock multiplies X by, turns the
                            // margin into section units before it is added.
                            mMinX = mMinX - xValue / mHS;
                        }
                        else if (xDwgMargins.V1 == "Fixed") {
                            mMinX = xValue;
                        }
                    }
                    if (xDwgMargins.V4 == "Ref Point") {
                        if (KXCS.GetPointFromNo(xDwgMargins.V5, out TP)) {
                            mMaxX = TP.OS;
                        }
                    }
                    else {
                        double xValue1 = KXParameters.GetValue(xDwgMargins.V5, mCh);
                        if (xDwgMargins.V4 == "Max-X") {
                            mMaxX = mMaxX + xValue1 / mHS;
                        }
                        else if (xDwgMargins.V4 == "Fixed") {
                            mMaxX = xValue1;
                        }
                    }

                    if (xDwgMargins.V7 == "Ref Point") {
                        if (KXCS.GetPointFromNo(xDwgMargins.V8, out TP)) {
                            mMaxY = TP.Z;
                        }
                    }
                    else {
                        double xValue2 = KXParameters.GetValue(xDwgMargins.V8, mCh);
                        if (xDwgMargins.V7 == "Max-Y") {
                            mMaxY = mMaxY + xValue2 / mVS;
                        }
                        else if (xDwgMargins.V7 == "Fixed") {
                            mMaxY = xValue2;
                        }
                    }
                    if (xDwgMargins.V10 == "Ref Point") {
                        if (KXCS.GetPointFromNo(xDwgMargins.V11, out TP)) {
                            mMinY = TP.Z;
                        }
                    }
                    else {
                        double xValue3 = KXParameters.GetValue(xDwgMargins.V11, mCh);
                        if (xDwgMargins.V10 == "Min-Y") {
                            mMinY = mMinY - xValue3 / mVS;
                        }
                        else if (xDwgMargins.V10 == "Fixed") {
                            mMinY = xValue3;
                        }
                    }
                }
                // When there is no Margins row, xDwgMargins?.V1 is null, which is not "Fixed", so
                // every side is rounded. Sides set as "Fixed" keep their exact value.
                if (xDwgMargins?.V1 != "Fixed") { mMinX = FloorToMultiple(mMinX, xHeavy); }
                if (xDwgMargins?.V4 != "Fixed") { mMaxX = CeilingToMultiple(mMaxX, xHeavy); }
                if (xDwgMargins?.V10 != "Fixed") { mMinY = FloorToMultiple(mMinY, YRlInc); }
                if (xDwgMargins?.V7 != "Fixed") { mMaxY = CeilingToMultiple(mMaxY, YRlInc); }

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Handles a level that has only one point. It builds a single zero-width area at that
        /// point's offset, with the height measured against the other level interpolated at the
        /// same offset. For example, one point at OS 4, Z 102 against (0, 100) and (10, 110) gives
        /// TP.Z = 104 and H1 = H2 = AvgH = -2. Either list being empty, both having several points,
        /// or the offset falling outside the other level returns false.
        /// </summary>
        private static bool GetCutFillForSinglePoint(List<KXPoint> xLevel1, List<KXPoint> xLevel2,
            out List<gRepAreaDetails> RepAreaDetails) {
            RepAreaDetails = new List<gRepAreaDetails>();
            try {
                KXPoint TP = new KXPoint();
                gRepAreaDetails Area = new gRepAreaDetails();
                if (xLevel1.Count == 0) { return false; }
                if (xLevel2.Count == 0) { return false; }

                // If both levels have exactly one point, this first branch wins and xLevel1 is
                // treated as the single point.
                if (xLevel1.Count == 1) {
                    if (!GetPointOnLevelForOS(xLevel2, xLevel1[0].OS, out TP)) { return false; }
                    Area.RL11 = xLevel1[0].Z; Area.RL21 = TP.Z;
                    Area.RL12 = xLevel1[0].Z; Area.RL22 = TP.Z;
                    Area.OS1 = xLevel1[0].OS; Area.OS2 = xLevel1[0].OS;
                    Area.H1 = xLevel1[0].Z - TP.Z; Area.H2 = xLevel1[0].Z - TP.Z;
                    Area.ACut = 0; Area.AFill = 0;
                    Area.AvgH = xLevel1[0].Z - TP.Z;
                    Area.CH = xLevel1[0].CH;
                    Area.Width = 0;
                    RepAreaDetails.Add(Area);
                    return true;
                }
                else if (xLevel2.Count == 1) {
                    if (!GetPointOnLevelForOS(xLevel1, xLevel2[0].OS, out TP)) { return false; }
                    Area.RL11 = xLevel2[0].Z; Area.RL21 = TP.Z;
                    Area.RL12 = xLevel2[0].Z; Area.RL22 = TP.Z;
                    Area.OS1 = xLevel2[0].OS; Area.OS2 = xLevel2[0].OS;
                    Area.H1 = xLevel2[0].Z - TP.Z; Area.H2 = xLevel2[0].Z - TP.Z;
                    Area.ACut = 0; Area.AFill = 0;
                    Area.AvgH = xLevel2[0].Z - TP.Z;
                    Area.CH = xLevel2[0].CH;
                    Area.Width = 0;
                    RepAreaDetails.Add(Area);
                    return true;
                }
                else {
                    return false;
                }
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the level's name, an empty string when no level has this number, or "-" if the
        /// lookup throws.
        /// </summary>
        private static string GetLineName(string LineNo) {
            try {
                string LineName = "";

                KXLevel KL = KXLevels.GetByNo(LineNo);
                if (KL != null) {
                    LineName = KL.xName;
                }

                return LineName;
            }
            catch (Exception) { return "-"; }
        }
        /// <summary>
        /// Reads four named points built from LineName with the suffixes "-I-B", "-I-T", "-O-B" and
        /// "-O-T", and reports trapezoid dimensions as strings rounded to six places. For example,
        /// top width 2, bottom width 4 and height 3 give an average width of 3 and an area of 9. If
        /// any point is missing, every output stays "0".
        /// </summary>
        private static void GetPLSeqDimensions(string LineName, out string xWidthT,
            out string xWidthB, out string xWidth, out string xHeight, out string xArea) {
            xWidthT = "0"; xWidthB = "0"; xWidth = "0"; xHeight = "0"; xArea = "0";
            try {
                KXPoint IB;
                if (!KXCS.GetPointFromNo(LineName + "-I-B", out IB)) { return; }
                KXPoint IT;
                if (!KXCS.GetPointFromNo(LineName + "-I-T", out IT)) { return; }
                KXPoint OB;
                if (!KXCS.GetPointFromNo(LineName + "-O-B", out OB)) { return; }
                KXPoint OT;
                if (!KXCS.GetPointFromNo(LineName + "-O-T", out OT)) { return; }


                double xHeight1 = Math.Abs(IT.Z - IB.Z);
                double wt = Math.Abs(IT.OS - OT.OS);
                double wb = Math.Abs(IB.OS - OB.OS);
                double xArea1 = 0;

                xWidthT = Math.Round(wt, 6).ToString();
                xWidthB = Math.Round(wb, 6).ToString();
                xWidth = Math.Round(((wb + wt) / 2), 6).ToString();
                xHeight = Math.Round(xHeight1, 6).ToString();
                // The area is height times the mean of the two widths, which is the trapezoid
                // formula; the height is taken on the inner side only.
                xArea1 = xHeight1 * (wb + wt) / 2;
                xArea = Math.Round(xArea1, 6).ToString();

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Linearly interpolates Z at xOS along the level after sorting it by offset into a new
        /// list. Offsets left of the first point or right of the last return false. For example, OS
        /// 4 between (0, 100) and (10, 110) gives 100 + 10 * 4 / 10 = 104. A lone point matches
        /// only within 0.0001 of its offset.
        /// </summary>
        private static bool GetPointOnLevelForOS(List<KXPoint> xPoints, double xOS, out KXPoint RetPoint) {
            RetPoint = new KXPoint();
            RetPoint.OS = xOS;
            try {
                if (xPoints.Count == 0) { return false; }
                if (xPoints.Count == 1) {
                    if (Math.Abs(xPoints[0].OS - RetPoint.OS) < 0.0001) {
                        RetPoint.Z = xPoints[0].Z; return true;
                    }
                    return false;
                }

                xPoints = xPoints.OrderBy(p => p.OS).ToList();
                if (RetPoint.OS < xPoints[0].OS) {
                    return false;
                }
                for (int i = 1; i < xPoints.Count; i++) {
                    if (RetPoint.OS <= xPoints[i].OS) {
                        double NewZ;
                        // Two points with the same offset would divide by zero, so the later
                        // point's Z is used instead.
                        if (xPoints[i].OS != xPoints[i - 1].OS) {
                            NewZ = xPoints[i - 1].Z + ((xPoints[i].Z - xPoints[i - 1].Z) *
                                (RetPoint.OS - xPoints[i - 1].OS)) / (xPoints[i].OS - xPoints[i - 1].OS);
                        }
                        else { NewZ = xPoints[i].Z; }
                        // The result is rounded to four decimals, so callers comparing Z values
                        // see the rounded figure.
                        RetPoint.Z = Math.Round(NewZ, 4);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Inserts a block file by name. "None" means no block and counts as success. The last four
        /// characters, the extension, are stripped to get the block name. If the document lacks the
        /// block, it is loaded from the Blocks folder under CQBVar.Path.Drive, or else from the
        /// project folder. Names shorter than four characters throw and return false.
        /// </summary>
        private static bool AddBlock(gPoint P1, string xBlockNameWithExt, double XScale, double YScale, double xRotation) {
            try {
                if (xBlockNameWithExt == "None") { return true; }
                string xBlockName = xBlockNameWithExt.Substring(0, xBlockNameWithExt.Length - 4);

                if (mDocument.Blocks.FindName(xBlockName) == null) {
                    string path = CQBVar.Path.Drive + "Blocks\\" + xBlockNameWithExt;
                    if (!System.IO.File.Exists(path)) {
                        path = CQBVar.Path.xProj + "\\" + xBlockNameWithExt;
                    }
                    if (!System.IO.File.Exists(path)) {
                        return false;
                    }
                    mDocument.Blocks.AddFromFile(path, true);
                    // The file may not define a block under the expected name, so the lookup is
                    // repeated and a miss returns false.
                    if (mDocument.Blocks.FindName(xBlockName) == null) {
                        return false;
                    }
                }
                MiviTro.Professional.vdFigures.vdInsert NewInsert = new vdInsert(mDocument);
                // The rotation is given in degrees and MiviTro expects radians.
                xRotation = xRotation * (Math.PI / 180);
                NewInsert.Block = mDocument.Blocks.FindName(xBlockName);
                // Section coordinates are scaled by mHS and mVS into model space; ResetMinMaxXY
                // divides margins by the same factors.
                NewInsert.InsertionPoint = new gPoint(P1.x * mHS, P1.y * mVS);
                NewInsert.PenColor.ColorIndex = 6;
                NewInsert.Rotation = xRotation;
                NewInsert.Xscale = XScale;
                NewInsert.Yscale = YScale;
                NewInsert.CreateDefaultAttributes();

                mDocument.Model.Entities.AddItem(NewInsert);

                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Collects the current type's "ASDBlock" rows, groups them by block name in V1 and draws
        /// one table per distinct name; each table's result is ignored.
        /// </summary>
        private static bool AddASDCalcStatement() {
            try {
                List<KXDwgDetails1> xItemDwgDetails1;
                xItemDwgDetails1 = mTypeDwgDetails1.FindAll(p => p.xItem == "ASDBlock");
                if (xItemDwgDetails1.Count == 0) { return true; }
                List<string> DBNo = xItemDwgDetails1.Select(p => p.V1).Distinct().ToList();


                for (int i = 0; i < DBNo.Count; i++) {
                    AddASDCalcStatement1(xItemDwgDetails1, DBNo[i]);
                }

                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Reads key/value rows, with V2 as the key and V3 as the value, for the named block; a
        /// repeated key overwrites the earlier one and unknown keys are ignored. It then builds
        /// strips between Level1 and Level2 and draws them as a table anchored on the bounding box.
        /// A value that cannot be converted to a number throws and returns false. If no strips can
        /// be built, nothing is drawn and true is still returned.
        /// </summary>
        private static bool AddASDCalcStatement1(List<KXDwgDetails1> xItemDwgDetails1, string BlockName) {
            try {

                int Rows = 1; int Cols = 1;
                double dX = 0; double dY = 0;
                double RowH = 1; double ColW = 1;
                string BorderCorner = "-"; string BlockCorner = "-";
                gFont FontID = new gFont();
                int FontColor = -16777216;
                string Level1 = "-", Level2 = "-", Style = "-", Headers = "-", ShowGrid = "-";
                for (int i = 0; i < xItemDwgDetails1.Count; i++) {
                    if (xItemDwgDetails1[i].V1 == BlockName) {
                        if (xItemDwgDetails1[i].V2 == "dX") {
                            dX = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "dY") {
                            dY = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "RowH") {
                            RowH = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "ColW") {
                            ColW = Convert.ToDouble(xItemDwgDetails1[i].V3);
                        }
                        else if (xItemDwgDetails1[i].V2 == "Border Corner") {
                            BorderCorner = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Block Corner") {
                            BlockCorner = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Level1") {
                            Level1 = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Level2") {
                            Level2 = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Style") {
                            Style = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "Headers") {
                            Headers = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "ShowGrid") {
                            ShowGrid = xItemDwgDetails1[i].V3;
                        }
                        else if (xItemDwgDetails1[i].V2 == "FontID") {
                            FontID = gFonts.GetByName(xItemDwgDetails1[i].V3);
                            FontColor = FontID.Color;
                        }
                    }
                }

                List<KXPoint> Lv1Pts = new List<KXPoint>();
                List<KXPoint> Lv2Pts = new List<KXPoint>();
                List<gRepAreaDetails> PlacedPattern = new List<gRepAreaDetails>();

                Lv1Pts = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == Level1);
                Lv2Pts = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == Level2);
                double TL = 0; double TR = 0;
                if (gKXArea.GetAreaLayer(Lv1Pts, Lv2Pts, ref TL, ref TR, ref PlacedPattern)) {
                    for (int i = 0; i < PlacedPattern.Count; i++) {
                        // Heights here are the second level minus the first. For example, RL11 =
                        // 100 and RL21 = 101.5 give H1 = 1.5, and AvgH is the mean of the two edge
                        // heights.
                        PlacedPattern[i].Width = PlacedPattern[i].OS2 - PlacedPattern[i].OS1;
                        PlacedPattern[i].H1 = PlacedPattern[i].RL21 - PlacedPattern[i].RL11;
                        PlacedPattern[i].H2 = PlacedPattern[i].RL22 - PlacedPattern[i].RL12;
                        PlacedPattern[i].AvgH = (PlacedPattern[i].H1 / 2) + (PlacedPattern[i].H2 / 2);
                    }
                    // The row count is the number of strips plus the initial 1, and Cols stays 1
                    // because no key sets it.
                    Rows = PlacedPattern.Count + Rows;
                    // This start value is discarded, because CalInsPtForDataBlock always assigns
                    // its out point; dW is passed as 0, so the width is 1.5 columns.
                    gPoint InsPt = new gPoint(mMinX, mMinY);
                    CalInsPtForDataBlock(Rows, Cols, dX, dY, RowH, ColW, BorderCorner, BlockCorner,
                        out InsPt, 0);
                    if (ShowGrid == "1") { DrawGrid(InsPt, Rows, Cols, RowH, ColW, FontID, true); }

                    DrawASDBlockText(InsPt, BlockName, RowH, ColW, Rows, FontID, FontColor,
                        PlacedPattern, Style, Headers);

                    return true;
                }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
