/*
 * Builds derived cross-section data at the current chainage mCH. This covers points placed from
 * line intersections or at the alignment, and named parameter values computed from points, level
 * lines, lookup tables, areas and lengths, which are stored through KXParamChValues.Add. Each
 * KXBuildDef carries its settings as strings in V1 to V14, and each builder reads them, computes
 * one result, and returns false when an input is missing or an exception is caught. xBuildDataEdit
 * and xBuildComponent select the child definitions of a group for the current mTypeNo, order them
 * by xSeqNo and dispatch on V1. That order matters because later steps read, through
 * GetParametervalue, values that earlier steps stored. KXCS.CS.mPoints, mCH and mTypeNo are the
 * state all builders share.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public static partial class KXEngine
    {
        /// <summary>
        /// Places point V2 where line V4 crosses line V5, picking the crossing with the smallest
        /// offset when V6 starts with "L" (any case) and the largest otherwise. If the lines do not
        /// cross, nothing is added and the method still returns true. An empty V6 makes Substring
        /// throw only when crossings exist, and the catch then returns false.
        /// </summary>
        static bool xBuildPoint_IntPLines(DrareRel.KXBuildDef BD)
        {
            try
            {
                int mL1 = Convert.ToInt32(BD.V4), mL2 = Convert.ToInt32(BD.V5);
                string RLSOR = Convert.ToString(BD.V6);

                List<DrareRel.KXPoint> mPL1 = new List<DrareRel.KXPoint>();
                // Either line failing to load returns false before any point is removed or added.
                if (KXCS.GetPointsForLineNo1(mL1, out mPL1) == false) return false;

                List<DrareRel.KXPoint> mPL2 = new List<DrareRel.KXPoint>();
                if (KXCS.GetPointsForLineNo1(mL2, out mPL2) == false) return false;

                List<DrareRel.KXPoint> mIntersections = new List<DrareRel.KXPoint>();
                // The return value is not used; only the out list decides what happens next.
                GetIntersectionsBetPLines(mPL1, mPL2, out mIntersections);

                double Ch = 0;
                double RL = 0;
                if (mIntersections.Count > 0)
                {
                    // After sorting, index 0 is the leftmost crossing. For example, crossings at
                    // offsets -3.2 and 4.5 give -3.2 for "L" and 4.5 for anything else.
                    mIntersections = mIntersections.OrderBy(p => p.OS).ToList();
                    if (RLSOR.Substring(0, 1).ToUpper() == "L")
                    {
                        Ch = mIntersections[0].OS;
                        RL = mIntersections[0].Z;
                    }
                    else
                    {
                        Ch = mIntersections[mIntersections.Count - 1].OS;
                        RL = mIntersections[mIntersections.Count - 1].Z;
                    }

                    // The old point with the same number is removed first, so running the build
                    // again replaces the point instead of adding a duplicate.
                    xDelPointByNo(BD.V2);
                    KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", Ch, mCH, RL, Ch, mCH));
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Wraps AddPtByRadialHit and turns any exception into false. Otherwise it returns true
        /// whatever the call did.
        /// </summary>
        static bool xBuildPoint_RadialHit(DrareRel.KXBuildDef BD)
        {
            try
            {
                AddPtByRadialHit(BD);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Wraps AddPtByRadialExt in the same way: an exception gives false, anything else gives
        /// true.
        /// </summary>
        static bool xBuildPoint_RadialExt(DrareRel.KXBuildDef BD)
        {
            try
            {
                AddPtByRadialExt(BD);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Replaces point V2 with a point at offset 0 and level 0 at the current chainage, using
        /// the same delete-then-add step as the intersection builder.
        /// </summary>
        static bool xBuildPoint_Alignment(DrareRel.KXBuildDef BD)
        {
            try
            {
                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", 0, mCH, 0, 0, mCH));
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Removes every point whose TypeNo equals mTypeNo and whose number matches. Points of
        /// other types with the same number are kept. The filter uses mTypeNo, not the definition's
        /// xType.
        /// </summary>
        static void xDelPointByNo(string PtNo)
        {
            KXCS.CS.mPoints.RemoveAll(p => p.TypeNo == mTypeNo && p.PtNo == PtNo);
        }

        /// <summary>
        /// Intersects the segment xPoint1 to xPoint2 with level line LevelNo and returns the first
        /// hit found, scanning the level's segments in offset order. When nothing is hit and Extend
        /// is 1 or -1, the level is extended flat to xPoint2's offset once and the scan is
        /// repeated.
        /// </summary>
        static bool GetInterSectionPointWithLevel(int LevelNo, int Extend, DrareRel.KXPoint xPoint1, DrareRel.KXPoint xPoint2, out DrareRel.KXPoint xRetPoint)
        {
            xRetPoint = new DrareRel.KXPoint();
            try
            {
                xRetPoint = new DrareRel.KXPoint();
                List<DrareRel.KXPoint> mCSPoints = new List<DrareRel.KXPoint>();
                if (KXCS.GetPointsForLineNo1(LevelNo, out mCSPoints) == false) return false;
                // Sorting by offset makes consecutive points form the level's segments from left
                // to right.
                mCSPoints = mCSPoints.OrderBy(p => p.OS).ToList();

                while (true)
                {
                    for (int i = 0; i < mCSPoints.Count - 1; i++)
                    {
                        // Parametric intersection of two lines: uAn runs along xPoint1 to xPoint2,
                        // and uBn runs from level point i+1 toward point i. A zero denominator
                        // means the lines are parallel, and that pair is skipped.
                        double denom = (mCSPoints[i].Z - mCSPoints[i + 1].Z) * (xPoint2.OS - xPoint1.OS) - (mCSPoints[i].OS - mCSPoints[i + 1].OS) * (xPoint2.Z - xPoint1.Z);
                        double numera = (mCSPoints[i].OS - mCSPoints[i + 1].OS) * (xPoint1.Z - mCSPoints[i + 1].Z) - (mCSPoints[i].Z - mCSPoints[i + 1].Z) * (xPoint1.OS - mCSPoints[i + 1].OS);
                        double numerb = (xPoint2.OS - xPoint1.OS) * (xPoint1.Z - mCSPoints[i + 1].Z) - (xPoint2.Z - xPoint1.Z) * (xPoint1.OS - mCSPoints[i + 1].OS);
                        if (denom != 0)
                        {
                            double uAn = numera / denom;
                            double uBn = numerb / denom;
                            // Both parameters must lie in 0..1, so the hit lies on both segments,
                            // with endpoints included. For example, the level (0,10)-(10,10) and
                            // the segment (5,15)-(5,5) give uAn = uBn = 0.5, and the result is
                            // (5,10).
                            if (uBn >= 0 & uBn <= 1 & uAn >= 0 & uAn <= 1)
                            {
                                // The point is rebuilt from the level segment and rounded to 4
                                // decimals.
                                xRetPoint.OS = Math.Round(mCSPoints[i + 1].OS + uBn * (mCSPoints[i].OS - mCSPoints[i + 1].OS), 4);
                                xRetPoint.Z = Math.Round(mCSPoints[i + 1].Z + uBn * (mCSPoints[i].Z - mCSPoints[i + 1].Z), 4);
                                return true;
                            }
                        }

                    }

                    // Adds a point at xPoint2's offset with the level of the rightmost vertex,
                    // extending the level flat. If the level has no points, the indexing throws
                    // and the method returns false.
                    if (Extend == 1)
                    {
                        mCSPoints.Add(new DrareRel.KXPoint(mCH, xPoint2.OS, mCSPoints[mCSPoints.Count - 1].Z));
                        mCSPoints = mCSPoints.OrderBy(p => p.OS).ToList();
                        // Setting Extend to 0 limits the extension to one retry, so the loop ends
                        // on the next pass.
                        Extend = 0;
                    }
                    else if (Extend == -1)
                    {
                        // Same as above, but the flat extension uses the level of the leftmost
                        // vertex.
                        mCSPoints.Add(new DrareRel.KXPoint(mCH, xPoint2.OS, mCSPoints[0].Z));
                        mCSPoints = mCSPoints.OrderBy(p => p.OS).ToList();
                        Extend = 0;
                    }
                    else break;
                }
                // Reached when neither the first scan nor the one extended retry finds a hit.
                // xRetPoint keeps its default value.
                return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Measures between named points V4 and V5 and stores the result as parameter V7. V6
        /// selects signed horizontal distance, signed vertical distance, straight-line distance or
        /// slope. An unknown V6 stores 0.
        /// </summary>
        static bool xBuildDataEdit_FromPoints(DrareRel.KXBuildDef BD)
        {
            try
            {
                DrareRel.KXPoint fromPoint = new DrareRel.KXPoint(), toPoint = new DrareRel.KXPoint();
                double Val = 0;
                if (KXCS.GetPointFromName(BD.V4, BD.xType, out fromPoint) == false) return false;
                if (KXCS.GetPointFromName(BD.V5, BD.xType, out toPoint) == false) return false;

                if (BD.V6 == "HorDist") Val = toPoint.OS - fromPoint.OS;
                else if (BD.V6 == "VerDist") Val = toPoint.Z - fromPoint.Z;
                else if (BD.V6 == "AlnDist")
                {
                    // Example: from (2,100) to (6,98), HorDist is 4, VerDist is -2, AlnDist is
                    // sqrt(20) ≈ 4.4721 and Slope is -0.5.
                    Val = Math.Sqrt((fromPoint.OS - toPoint.OS) * (fromPoint.OS - toPoint.OS) + (fromPoint.Z - toPoint.Z) * (fromPoint.Z - toPoint.Z));
                }
                else if (BD.V6 == "Slope")
                {
                    // Offsets closer than 1e-7 would make the slope divide by almost zero, so 999
                    // is stored instead.
                    if (Math.Abs(fromPoint.OS - toPoint.OS) < 0.0000001) Val = 999;
                    else Val = (toPoint.Z - fromPoint.Z) / (toPoint.OS - fromPoint.OS);
                }
                // If V8 does not parse, xMulti is set back to 1, so the stored value stays
                // unscaled.
                double xMulti = 1; if (!double.TryParse(BD.V8, out xMulti)) xMulti = 1;
                // Scaling happens before the value is rounded to 4 decimals. Because V8 is parsed
                // as a number rather than read through GetParametervalue, a multiplier of 0 is
                // kept here.
                Val = Math.Round(Val * xMulti, 4);
                KXParamChValues.Add(mCH, BD.V7, Val, false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Stores the level height on line V5 minus the height of point V4, measured at the point's
        /// own offset and scaled by parameter V8. When no level point is found at that offset,
        /// nothing is stored and the result is still true.
        /// </summary>
        static bool xBuildCD_PointLine(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V8);
                // A multiplier within 1e-7 of zero is treated as 1, so a zero multiplier means no
                // scaling.
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                DrareRel.KXPoint mRefPt = new DrareRel.KXPoint();
                if (KXCS.GetPointFromName(BD.V4, BD.xType, out mRefPt) == false) return false;

                List<DrareRel.KXPoint> templs = new List<DrareRel.KXPoint>();
                int LevelNo = Convert.ToInt32(BD.V5);
                DrareRel.KXPoint levelPt = new DrareRel.KXPoint(mCH, mRefPt.OS, 0);
                if (KXCS.GetPointOnLevelForOS(LevelNo, mCH, mRefPt.OS, out levelPt, true) == true)
                {
                    // Example: level 102.5 above a point at 100.0 with multiplier 1 stores 2.5. A
                    // level below the point stores a negative value.
                    double xVal = Math.Round((levelPt.Z - mRefPt.Z) * xMutliply, 4);
                    KXParamChValues.Add(mCH, BD.V7, xVal, false, true);
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Reads the level line V6 at the two offsets given by parameters V4 and V5, then stores a
        /// vertical distance, straight-line distance or slope as parameter V8, scaled by V9. Either
        /// offset missing on the level returns false. There is no HorDist choice here, and an
        /// unknown V7 stores 0.
        /// </summary>
        static bool xBuildCD_BetTwoOSLine(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V9);
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                double OS1 = GetParametervalue(BD.V4), OS2 = GetParametervalue(BD.V5);
                DrareRel.KXPoint mPoint1 = new DrareRel.KXPoint(0, OS1, 0), mPoint2 = new DrareRel.KXPoint(0, OS2, 0);
                int LevelNo = Convert.ToInt32(BD.V6);
                if (KXCS.GetPointOnLevelForOS(LevelNo, mCH, OS1, out mPoint1, true) == false) return false;
                if (KXCS.GetPointOnLevelForOS(LevelNo, mCH, OS2, out mPoint2, true) == false) return false;

                double xRet = 0;
                if (BD.V7 == "VerDist") xRet = mPoint2.Z - mPoint1.Z;
                else if (BD.V7 == "AlnDist")
                {
                    xRet = Math.Sqrt((mPoint1.OS - mPoint2.OS) * (mPoint1.OS - mPoint2.OS) + (mPoint1.Z - mPoint2.Z) * (mPoint1.Z - mPoint2.Z));
                }
                else if (BD.V7 == "Slope")
                {
                    // Example: levels 10 at offset -2 and 9 at offset 3 give a slope of -1/5 =
                    // -0.2.
                    if (Math.Abs(mPoint1.OS - mPoint2.OS) < 0.0000001) xRet = 999;
                    else xRet = (mPoint2.Z - mPoint1.Z) / (mPoint2.OS - mPoint1.OS);
                }

                // Unlike the other builders, this result is rounded to 5 decimals.
                KXParamChValues.Add(mCH, BD.V8, Math.Round((xRet * xMutliply), 5), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Averages level line V6 between the offsets of reference points V4 and V5 and stores the
        /// result as V7, scaled by V9. V8 chooses a plain mean of the vertex heights ("Simple") or
        /// an offset-weighted mean ("Weighted"). Any other V8 stores 0.
        /// </summary>
        static bool xBuildCD_AvgLevel(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V9);
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                List<DrareRel.KXPoint> templs = new List<DrareRel.KXPoint>();
                int LevelNo = Convert.ToInt32(BD.V6);
                if (KXCS.GetPointsForLineNo1(LevelNo, out templs) == false) return false;
                DrareRel.KXPoint RefPointLeft = new DrareRel.KXPoint(), RefPointRight = new DrareRel.KXPoint();
                if (KXCS.GetPointFromName(BD.V4, BD.xType, out RefPointLeft) == false) return false;
                if (KXCS.GetPointFromName(BD.V5, BD.xType, out RefPointRight) == false) return false;

                //Remove points beyond the reference points
                templs.RemoveAll(p => p.OS < RefPointLeft.OS);
                // The comparisons are strict, so vertices exactly at a reference offset are kept.
                // The interpolated edge point added below then sits at the same offset and is
                // counted twice in the Simple mean, while adding no area to the Weighted one.
                templs.RemoveAll(p => p.OS > RefPointRight.OS);

                DrareRel.KXPoint XleftPoint = new DrareRel.KXPoint(), XrightPoint = new DrareRel.KXPoint();
                // The edge points are added only to this temporary list, never to KXCS.CS.mPoints,
                // and only when the level can be read at that offset.
                if (KXCS.GetPointOnLevelForOS(LevelNo, mCH, RefPointLeft.OS, out XleftPoint, true) == true)
                    templs.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", XleftPoint.OS, mCH, XleftPoint.Z, XleftPoint.OS, mCH));

                if (KXCS.GetPointOnLevelForOS(LevelNo, mCH, RefPointRight.OS, out XrightPoint, true) == true)
                    templs.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", XrightPoint.OS, mCH, XrightPoint.Z, XrightPoint.OS, mCH));

                // Sorting is needed because the edge points were appended at the end of the list.
                templs = templs.OrderBy(p => p.OS).ToList();

                double Per = 0;
                if (BD.V8 == "Simple")
                {
                    double TempZ = 0;
                    for (int i = 0; i < templs.Count; i++) TempZ = TempZ + templs[i].Z;
                    // With no points left, this is 0/0 and NaN is stored.
                    Per = TempZ / templs.Count;
                }
                else if (BD.V8 == "Weighted")
                {
                    double xAreaUnderTheLine = 0;
                    for (int i = 1; i < templs.Count; i++)
                        xAreaUnderTheLine = xAreaUnderTheLine +
                                            (((templs[i].OS - templs[i - 1].OS) * (templs[i].Z + templs[i - 1].Z)) / 2);

                    // Trapezoid area divided by offset span. Example: (0,10), (2,12), (4,10) gives
                    // area 22 + 22 = 44 and 44/4 = 11, while Simple gives 32/3 ≈ 10.6667. With a
                    // single point, the span is 0 and the division gives NaN.
                    Per = xAreaUnderTheLine / (templs[templs.Count - 1].OS - templs[0].OS);
                }

                KXParamChValues.Add(mCH, BD.V7, Math.Round((Per * xMutliply), 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Stores parameter V4's value when the condition holds and V5's otherwise, as parameter V6
        /// scaled by V7. xBuildDataEdit calls this without checking the condition first, so here
        /// the condition chooses a value instead of gating the step.
        /// </summary>
        static bool xBuildCD_Conditional(DrareRel.KXBuildDef BD)
        {
            try
            {
                double RetV = 0;
                //check for condition
                double V1 = GetParametervalue(BD.V4), V2 = GetParametervalue(BD.V5);
                // A zero multiplier is not replaced by 1 here, so it stores 0.
                double xMultiply = GetParametervalue(BD.V7);
                if (EvaluateCondition(BD.xCondition) == true)
                    RetV = Math.Round(V1, 4);
                else
                    RetV = Math.Round(V2, 4);
                KXParamChValues.Add(mCH, BD.V6, Math.Round((RetV * xMultiply), 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Applies operation V5 to parameters V4 and V6 and stores the result as V7, scaled by V8.
        /// SqRt uses only V4, and an unknown operation stores 0. Division by zero does not throw
        /// for doubles, so infinity or NaN is stored.
        /// </summary>
        static bool xBuildCD_FromEqn(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V8);
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                double V1 = GetParametervalue(BD.V4), V2 = GetParametervalue(BD.V6), Result = 0;
                if (BD.V5 == "Add") Result = V1 + V2;
                else if (BD.V5 == "Sub") Result = V1 - V2;
                else if (BD.V5 == "Mul") Result = V1 * V2;
                else if (BD.V5 == "Div") Result = V1 / V2;
                else if (BD.V5 == "Power") Result = Math.Pow(V1, V2);
                else if (BD.V5 == "SqRt") Result = Math.Sqrt(V1);
                else if (BD.V5 == "Bigger")
                {
                    // Example: V1 = 7 and V2 = 2 give 9 for Add, 3.5 for Div, 49 for Power, 7 for
                    // Bigger and 2 for Lesser.
                    if (V1 > V2) Result = V1;
                    else Result = V2;
                }
                else if (BD.V5 == "Lesser")
                {
                    if (V1 < V2) Result = V1;
                    else Result = V2;
                }
                // The result is rounded once here and again after scaling.
                Result = Math.Round(Result, 4);

                KXParamChValues.Add(mCH, BD.V7, Math.Round((Result * xMutliply), 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// For lookup table V4, reads the master variable's current value and, for each column of
        /// the table, stores an interpolated value under that column's name. V5 is held in ChildV
        /// but is passed as the interpolation style argument of xBuildCD_FromLookUp1.
        /// </summary>
        static bool xBuildCD_FromLookUp(DrareRel.KXBuildDef BD)
        {
            try
            {
                string LookUpName = BD.V4;
                //if LookUp was deleted earlier continue

                List<DrareRel.KXLookUpDef> ActiveLookUps = KXLookUpDefs.GetList();
                // No lookup list at all means there is nothing to do, and the step counts as
                // success.
                if (ActiveLookUps == null) return true;
                else
                if (ActiveLookUps.FindAll(p => p.xName == LookUpName) == null) return true;

                string MasterV = "-"; string ChildV = BD.V5;
                List<string> mVarNames = new List<string>();

                // A table without a master variable name fails the step.
                if (KXLookUpDefs.GetMasterVName(LookUpName, out MasterV) == false) return false;

                mVarNames = KXLookUpDefs.GetColumnsByName(LookUpName, true);

                List<DrareRel.KXLookUpData> xLookUpData = KXLookUpDatas.GetByName(LookUpName);
                // No data rows for the table also ends the step with success and stores nothing.
                if (xLookUpData == null) return true;

                // The master value is read once and shared by every column.
                double MasterVarValue = GetParametervalue(MasterV);
                for (int i = 0; i < mVarNames.Count; i++)
                    xBuildCD_FromLookUp1(MasterV, MasterVarValue, mVarNames[i], ChildV, xLookUpData);

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Looks up column ChildV against the master value, treating each row's RowNo as the master
        /// key. Values outside the key range are held at the first or last row, and values inside
        /// it use xIntForLookUp. The value is stored under the column's own name.
        /// </summary>
        static bool xBuildCD_FromLookUp1(string xMasterV, double xMasterVarValue, string ChildV, string xStyle, List<DrareRel.KXLookUpData> xLookUpData)
        {
            try
            {
                double retVal = 0;
                //XLookUpData is now filtered for LookUpname.. filter again for ChildV
                List<DrareRel.KXLookUpData> xRetListData = xLookUpData.FindAll(p => p.VariName == ChildV);
                if (xRetListData == null) return true;
                xRetListData = xRetListData.OrderBy(p => p.RowNo).ToList();
                // With no rows for this column, indexing [0] throws and the catch returns false.
                if (xMasterVarValue < xRetListData[0].RowNo)
                {
                    retVal = xRetListData[0].VariValue;
                }
                else
                    if (xMasterVarValue >= xRetListData[xRetListData.Count - 1].RowNo)
                {
                    retVal = xRetListData[xRetListData.Count - 1].VariValue;
                }
                else
                {
                    // Finds the first row whose key exceeds the master value. Because the master
                    // value is at least the first key here, the pair i-1, i always brackets it,
                    // with M1 <= M < M2.
                    for (int i = 1; i < xRetListData.Count; i++)
                    {
                        if (xMasterVarValue < xRetListData[i].RowNo)
                        {
                            //interpolation - higher, lower and linear
                            retVal = xIntForLookUp(xRetListData[i - 1].RowNo, xRetListData[i].RowNo,
                                                   xRetListData[i - 1].VariValue, xRetListData[i].VariValue,
                                                   xMasterVarValue, xStyle);
                            // Stops at the first bracketing pair; later rows are not checked.
                            break;
                        }
                    }
                }

                KXParamChValues.Add(mCH, ChildV, Math.Round(retVal, 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Chooses a value between two rows with keys M1 and M2 and values V1 and V2. Example: keys
        /// 10 and 20, values 1.0 and 2.0, master 14. "Higher" gives 1.0, "Lower" gives 2.0,
        /// "Nearest" gives 1.0, and any other style interpolates linearly to 1.4.
        /// </summary>
        static double xIntForLookUp(double M1, double M2, double V1, double V2, double M, string xStyle)
        {
            if (xStyle == "Higher") return V1;
            else if (xStyle == "Lower") return V2;
            else if (xStyle == "Nearest")
            {
                // A tie in distance goes to V2.
                if (Math.Abs(M1 - M) < Math.Abs(M2 - M)) return V1;
                else return V2;
            }
            else return V1 + ((M - M1) * (V2 - V1)) / (M2 - M1);
        }

        /// <summary>
        /// Stores the offset (V5 "X") or, for any other V5, the level of named point V4 as
        /// parameter V7, scaled by V6.
        /// </summary>
        static bool xBuildCD_XY(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V6);
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                DrareRel.KXPoint mRefPt = new DrareRel.KXPoint();
                if (KXCS.GetPointFromName(BD.V4, BD.xType, out mRefPt) == false) return false;

                double xVal;
                // Rounding to 3 decimals comes first, so the later 4-decimal rounding changes
                // nothing.
                if (BD.V5 == "X") xVal = Math.Round(mRefPt.OS * xMutliply, 3);
                else xVal = Math.Round(mRefPt.Z * xMutliply, 3);

                KXParamChValues.Add(mCH, BD.V7, Math.Round(xVal, 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        static bool xBuildCD_Area(DrareRel.KXBuildDef BD)
        {
            try
            {
                // The multiplier's absolute value is used, so a negative multiplier cannot flip
                // the sign of the area.
                double xMutliply = Math.Abs(GetParametervalue(BD.V6));
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;
                double xAreaVal = 0;
                string xID3;
                // If the area name is unknown, nothing is stored and the result is still true. The
                // area is stored scaled by the multiplier read above.
                if (KXAreaDefns.GetID3ByName(BD.V4, out xID3) == false) return true;
                gKXArea.GetAreaOfItem(mCH, xID3, out xAreaVal);
                KXParamChValues.Add(mCH, BD.V7, Math.Round(xAreaVal * xMutliply, 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Same pattern as the area builder, for the length item named V4. An unknown name returns
        /// true and stores nothing, and the multiplier's absolute value is used.
        /// </summary>
        static bool xBuildCD_Length(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = Math.Abs(GetParametervalue(BD.V6));
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;
                double xLengthVal = 0;
                string xID3;
                if (KXLengthDefs.GetID3ByName(BD.V4, out xID3) == false) return true;
                gKXArea.GetLengthOfItem(mCH, xID3, out xLengthVal);
                KXParamChValues.Add(mCH, BD.V7, Math.Round(xLengthVal * xMutliply, 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Compares the level lines V4 and V5 through the area routine and sums the widths of the
        /// pieces that have cut (V8 "Cut") or, for any other V8, fill. The sum is scaled by V6 and
        /// stored as V7.
        /// </summary>
        static bool xBuildCD_CutFillWidths(DrareRel.KXBuildDef BD)
        {
            try
            {
                string Param1 = BD.V1, Param2 = BD.V2, Param3 = BD.V3;
                string Param4 = BD.V4, Param5 = BD.V5, Param6 = BD.V6, Param7 = BD.V7, Param8 = BD.V8;
                double CutMultpl = 0, FillMulpl = 0;

                List<DrareRel.gRepAreaDetails> xAreaList = new List<DrareRel.gRepAreaDetails>();
                // Level numbers are matched as text, so V4 must match LvNo.ToString() exactly.
                List<DrareRel.KXPoint> ExL = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == Param4);
                List<DrareRel.KXPoint> ExR = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == Param5);

                gKXArea.GetAreaLayerForMisc(ExL, ExR, ref CutMultpl, ref FillMulpl, ref xAreaList);

                // No area pieces means nothing is stored, and the step still succeeds.
                if (xAreaList.Count == 0) return true;
                xAreaList = xAreaList.OrderBy(p => p.OS1).ToList();
                double Wt = 0;
                //get and sum the widths of those areas which have cut or fill
                for (int i = 0; i < xAreaList.Count; i++)
                {
                    if (Param8 == "Cut")
                    {
                        // Example: pieces [0,2] cut, [2,5] fill and [5,6] cut give a Cut width of
                        // 2 + 1 = 3.
                        if (xAreaList[i].ACut > 0) Wt = Wt + (xAreaList[i].OS2 - xAreaList[i].OS1);
                    }
                    else
                    {
                        if (xAreaList[i].AFill > 0) Wt = Wt + (xAreaList[i].OS2 - xAreaList[i].OS1);
                    }
                }
                // V6 is converted directly, so text that is not a number throws and returns false.
                // With V6 = 2, the example above stores 6.
                Wt = Math.Abs(Wt) * Convert.ToDouble(Param6);
                Wt = Math.Round(Wt, 3);
                KXParamChValues.Add(mCH, Param7, Math.Round(Wt, 4), false, true);

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// When parameter V4's value lies strictly between V5 and V6, it overwrites parameter V4
        /// itself with the value scaled by V7. Otherwise nothing is written. Example: 5 with bounds
        /// 2..8 and multiplier 1.5 becomes 7.5. Bounds with V5 &gt;= V6 never match.
        /// </summary>
        static bool xBuildCD_ModifyIfBet(DrareRel.KXBuildDef BD)
        {
            try
            {
                double xMutliply = GetParametervalue(BD.V7);
                if (Math.Abs(xMutliply) < 0.0000001) xMutliply = 1;

                double V1 = GetParametervalue(BD.V4), RL1 = GetParametervalue(BD.V5), RL2 = GetParametervalue(BD.V6);

                double xV = 0;
                if (V1 > RL1 && V1 < RL2)
                {
                    xV = V1 * xMutliply;
                    KXParamChValues.Add(mCH, BD.V4, Math.Round(xV, 4), false, true);
                }

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// A value strictly inside V5..V6 snaps to the lower bound when V7 is "Lower" and to the
        /// upper bound otherwise. The result is always stored as V8, so a value outside the range
        /// is copied unchanged. Example: 5 with bounds 2..8 and "Lower" stores 2.
        /// </summary>
        static bool xBuildCD_ShiftIfBet(DrareRel.KXBuildDef BD)
        {
            try
            {
                string mShiftTo = BD.V7;

                double xV = GetParametervalue(BD.V4), RL1 = GetParametervalue(BD.V5), RL2 = GetParametervalue(BD.V6);

                if (RL1 < xV && xV < RL2)
                {
                    if (mShiftTo == "Lower") xV = RL1;
                    else xV = RL2;
                }

                KXParamChValues.Add(mCH, BD.V8, Math.Round(xV, 4), false, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Clamps parameter V4's value into V5..V6 and stores it as V7. Example: 9 with bounds 2..8
        /// stores 8, and 1 stores 2. Reversed bounds return false and store nothing.
        /// </summary>
        static bool xBuildCD_ModifyIfNotInBet(DrareRel.KXBuildDef BD)
        {
            try
            {
                double V1 = GetParametervalue(BD.V4), RL1 = GetParametervalue(BD.V5), RL2 = GetParametervalue(BD.V6);

                if (RL1 > RL2) return false;

                if (V1 < RL1)
                    KXParamChValues.Add(mCH, BD.V7, Math.Round(RL1, 4), false, true);
                else if (V1 > RL2)
                    KXParamChValues.Add(mCH, BD.V7, Math.Round(RL2, 4), false, true);
                else
                {
                    // An in-range value is written only when the target is a different parameter,
                    // since writing it back to itself would change nothing.
                    if (BD.V4 != BD.V7)
                        KXParamChValues.Add(mCH, BD.V7, Math.Round(V1, 4), false, true);
                }

                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Runs every data-edit definition in group xGrNo in xSeqNo order. The builders' return
        /// values are ignored, so one failing step does not stop the later ones. Unknown V1 types
        /// are skipped.
        /// </summary>
        static bool xBuildDataEdit(int xGrNo)
        {
            int xCL;
            try
            {
                // Child keys are the group number's text followed by three more characters. Group
                // 7 gives xCL 4, so keys such as 7001 match, while 70 and 70001 do not.
                xCL = Convert.ToString(xGrNo).Length + 3;
                List<DrareRel.KXBuildDef> AllPoints = KXBuildDefs.GetListByType(mTypeNo).FindAll(p =>
                                                                                                p.xBDKey.ToString().Length == xCL &&
                                                                                                p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString());
                if (AllPoints.Count > 0)
                {
                    // The order matters because later steps read values that earlier steps stored.
                    AllPoints = AllPoints.OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < AllPoints.Count; i++)
                    {
                        //check conditional evaluated points here..
                        if (AllPoints[i].V1 == "Conditional")
                        {
                            xBuildCD_Conditional(AllPoints[i]);
                            continue;
                        }
                        // Every type except "Conditional" runs only when its condition evaluates
                        // to true.
                        if (EvaluateCondition(AllPoints[i].xCondition) == true)
                        {
                            if (AllPoints[i].V1 == "FromPoints")
                                xBuildDataEdit_FromPoints(AllPoints[i]);
                            else if (AllPoints[i].V1 == "Point-Line")
                                xBuildCD_PointLine(AllPoints[i]);
                            else if (AllPoints[i].V1 == "BetTwoOS-Line")
                                xBuildCD_BetTwoOSLine(AllPoints[i]);
                            else if (AllPoints[i].V1 == "AvgLevel")
                                xBuildCD_AvgLevel(AllPoints[i]);
                            else if (AllPoints[i].V1 == "FromEqn")
                                xBuildCD_FromEqn(AllPoints[i]);
                            else if (AllPoints[i].V1 == "FromLookUp")
                                xBuildCD_FromLookUp(AllPoints[i]);
                            else if (AllPoints[i].V1 == "XY")
                                xBuildCD_XY(AllPoints[i]);
                            else if (AllPoints[i].V1 == "Area")
                                xBuildCD_Area(AllPoints[i]);
                            else if (AllPoints[i].V1 == "Length")
                                xBuildCD_Length(AllPoints[i]);
                            else if (AllPoints[i].V1 == "CutFillWidths")
                                xBuildCD_CutFillWidths(AllPoints[i]);
                            else if (AllPoints[i].V1 == "ModifyIfBet")
                                xBuildCD_ModifyIfBet(AllPoints[i]);
                            else if (AllPoints[i].V1 == "ShiftIfBet")
                                xBuildCD_ShiftIfBet(AllPoints[i]);
                            else if (AllPoints[i].V1 == "ModifyIfNotInBet")
                                xBuildCD_ModifyIfNotInBet(AllPoints[i]);
                        }
                    }
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Finds the children of a component definition through the same key rule, using the
        /// parent's own key as the prefix. Each child whose condition holds goes to
        /// xBuildComponent1, and their results are ignored.
        /// </summary>
        static bool xBuildComponent(DrareRel.KXBuildDef xBuildDefs3)
        {
            try
            {
                string xGrNo;
                int xCL;
                xGrNo = xBuildDefs3.xBDKey.ToString();
                xCL = xGrNo.Length + 3;
                List<DrareRel.KXBuildDef> xBuildDefs4 = KXBuildDefs.GetListByType(mTypeNo).FindAll(p =>
                                                                                                         p.xBDKey.ToString().Length == xCL
                                                                                                        && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo);
                if (xBuildDefs4.Count > 0)
                {
                    xBuildDefs4 = xBuildDefs4.OrderBy(p => p.xSeqNo).ToList();

                    for (int i = 0; i < xBuildDefs4.Count; i++)
                    {
                        if (EvaluateCondition(xBuildDefs4[i].xCondition) == true)
                        {
                            xBuildComponent1(xBuildDefs4[i]);
                        }
                    }
                }
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// A "Dwg Block" definition adds a block placed at named point V3, shifted by parameters V7
        /// and V8, with V4, scale V5 and rotation V6. Then, when V14 is "1", one of three symbol
        /// builders runs by V1 code; otherwise the definition goes to xBuildComponent2. A block
        /// with V14 other than "1" therefore also reaches xBuildComponent2.
        /// </summary>
        static bool xBuildComponent1(DrareRel.KXBuildDef xBuildDefs6)
        {
            try
            {
                if (xBuildDefs6.V1 == "Dwg Block")
                {
                    double xDY, xRotate, xScale;
                    xDY = GetParametervalue(xBuildDefs6.V4);
                    xScale = GetParametervalue(xBuildDefs6.V5);
                    xRotate = GetParametervalue(xBuildDefs6.V6);

                    DrareRel.KXPoint TempPoint = new DrareRel.KXPoint();
                    // The lookup's result is not checked, so the position uses whatever TempPoint
                    // holds after the call.
                    KXCS.GetPointFromName(xBuildDefs6.V3, xBuildDefs6.xType, out TempPoint);
                    double xOS, xZ;
                    xOS = GetParametervalue(xBuildDefs6.V7) + TempPoint.OS;
                    xZ = GetParametervalue(xBuildDefs6.V8) + TempPoint.Z;
                    // Substring(0, Length) returns the whole name.
                    string xBlockName = xBuildDefs6.V2.Substring(0, xBuildDefs6.V2.Length);
                    KXCS.CS.mDwgBlocks.Add(new DrareRel.KXDwgBlocks(xBlockName, xBuildDefs6.V3, xDY, xScale, xRotate,
                                                                         xOS, xZ, mCH, xBuildDefs6.xType));
                }

                if (xBuildDefs6.V14 == "1")
                {
                    //scenarios for build symbols
                    if (xBuildDefs6.V1 == "103103")
                    {
                        int xAFEmbCnt = 0;
                        // The fill-layer count comes back through the ref argument and is stored
                        // as parameter V9.
                        KXBuildFillLayers.CreateEmbFillLayers(mCH, xBuildDefs6, ref xAFEmbCnt);
                        KXParamChValues.Add(mCH, xBuildDefs6.V9, xAFEmbCnt, false, true);
                    }
                    else if (xBuildDefs6.V1 == "103105") KXBuildBenchLayers.CreateBenchingLayers(mCH, xBuildDefs6);
                    else if (xBuildDefs6.V1 == "301104")
                    {
                        KXBuildDamRockToe.CreateRockToe(mCH, xBuildDefs6);
                        // After the rock toe is built, levels V2 and V4 are sorted again. Both
                        // must be integer text, or Convert throws and the method returns false.
                        KXEngine.LevelSortSingle(Convert.ToInt32(xBuildDefs6.V2), true);
                        KXEngine.LevelSortSingle(Convert.ToInt32(xBuildDefs6.V4), true);
                    }
                }
                else xBuildComponent2(xBuildDefs6);

                return true;
            }
            catch (Exception) { return false; }

        }
    }
}
