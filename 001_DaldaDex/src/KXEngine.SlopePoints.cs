/*
 * Builds named cross-section points from the parameter strings in a DrareRel.KXBuildDef and
 * appends each result to DaldaDex.KXCS.CS.mPoints. A builder first looks up its reference point or
 * points and gives up when a lookup fails. It then works out an OS/Z pair rounded to 4 decimals,
 * calls xDelPointByNo with BD.V2, and adds a KXPoint named BD.V2 that carries mCH. The variants
 * differ only in geometry: fixed or relative offsets, rise along a slope, a length along a slope
 * or its perpendicular, two-line intersection, and a toe where a slope meets a level. Exceptions
 * are caught and turned into false, or a plain return for void methods.
 */
using System;

namespace DaldaDex;

public static partial class KXEngine
{
    /// <summary>
    /// OS is taken as an absolute value and Z as a rise from the reference point. For example, with
    /// V4 = 3.5 and a blank V6, OS = 3.5. With reference Z 10, V5 = -0.25 and V7 = "2", Z = 10 +
    /// (-0.25 × 2) = 9.5.
    /// </summary>
    static bool xBuildPoint_Xdy(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS;
            double tmpZ;
            DrareRel.KXPoint xPO;
            double v1arg1 = 1;
            double v3arg1 = 1;
            // When parsing fails, the factor is set back to its initial 1,
            // so a blank or non-numeric factor leaves the parameter unscaled.
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            // The reference point is looked up by the name in V3 within BD.xType. If it is not
            // found, the method returns false and adds no point.
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            // Unlike Z on the next line, OS ignores the reference point's own OS. Only its Z is
            // used as a base.
            tmpOS = Math.Round(GetParametervalue(BD.V4) * v1arg1, 4);
            tmpZ = Math.Round( xPO.Z + GetParametervalue(BD.V5) * v3arg1, 4);
            // xDelPointByNo is called with the same V2 just before the Add, so whatever it clears
            // under that number is gone before the new point goes in.
            xDelPointByNo(BD.V2);
            // The rounded OS fills both OS slots and mCH fills both chainage-like slots. The third
            // argument is true for every computed point here, while fallback copies of a reference
            // point elsewhere pass false.
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Moves dx along OS from the reference point and rises by dx times a slope whose sign is
    /// forced by V8. For example, take reference (2, 10), dx 3, slope 0.02 and "Down". The new OS
    /// is 5, which is above 0, so the slope becomes -0.02 and Z = 10 + 3 × -0.02 = 9.94.
    /// </summary>
    static bool xBuildPoint_dxSl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS;
            double tmpZ;
            DrareRel.KXPoint xPO;
            double tmpSlope;
            double v1arg1 = 1;
            double v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            tmpOS = xPO.OS + GetParametervalue(BD.V4) * v1arg1;
            tmpOS = Math.Round(tmpOS, 4);
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            // The sign test uses the new OS, not dx. "Up" makes the slope rise away from OS 0 and
            // "Down" makes it fall. If the new OS is exactly 0, or V8 is neither word, the slope
            // keeps the sign it was given.
            if (BD.V8 == "Up" && tmpOS > 0)
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Up" && tmpOS < 0)
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Down" && tmpOS > 0)
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Down" && tmpOS < 0)
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            // dx is recomputed from V4 and V6 rather than taken from the rounded tmpOS, so the
            // rise uses the unrounded offset.
            tmpZ = xPO.Z + GetParametervalue(BD.V4) * v1arg1 * tmpSlope;
            tmpZ = Math.Round(tmpZ, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Rises dy from the reference point, then finds OS by running along a slope until that rise is
    /// reached. For example, take reference (2, 10), dy -1, slope 0.5 and "Right". dy is negative,
    /// so the slope becomes -0.5 and OS = 2 + (-1) / (-0.5) = 4, with Z = 9.
    /// </summary>
    static bool xBuildPoint_dySl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS;
            double tmpZ;
            double v1arg1 = 1;
            double v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            DrareRel.KXPoint xPO;
            double tmpSlope, v1arg2;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            v1arg2 = GetParametervalue(BD.V4) * v1arg1;
            tmpZ = Math.Round(xPO.Z + v1arg2, 4);
            // Here the slope sign depends on the sign of dy, not of the resulting OS. "Left" pairs
            // a fall with a positive slope and "Right" pairs a rise with a positive slope. When dy
            // is 0 or V8 matches neither word, the sign is left as given.
            if (BD.V8 == "Left" && v1arg2 < 0)
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Left" && v1arg2 > 0)
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Right" && v1arg2 < 0)
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            else if (BD.V8 == "Right" && v1arg2 > 0)
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            // The run is dy / slope, so a negative dy with a negative slope moves OS to the right.
            tmpOS = Math.Round(xPO.OS + GetParametervalue(BD.V4) * v1arg1 / tmpSlope, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Goes along a slope from the reference point to an absolute OS taken from V4 and V6, and
    /// reads off the Z there.
    /// </summary>
    static bool xBuildPoint_XSl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS;
            double tmpZ;
            DrareRel.KXPoint xPO;
            double tmpSlope, tmpDlt;
            double v1arg1 = 1;
            double v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            tmpOS = Math.Round(GetParametervalue(BD.V4) * v1arg1, 4);
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            // When the reference point already lies past the target in the chosen direction, no
            // slope point is made. Only when V9 is "RefPoint" is a copy of the reference point
            // stored (third argument false). Either way the method reports true.
            if (BD.V8 == "Right")
            {
                if (xPO.OS > tmpOS)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                    }
                    return true;
                }
            }
            else if (BD.V8 == "Left")
            {
                if (xPO.OS < tmpOS)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                    }
                    return true;
                }
            }
            // For example, take reference (1, 10), target OS 4, slope -0.1 and "Right". Then 1 <
            // 4, so dlt = 3 and Z = 10 + 3 × -0.1 = 9.7. A target equal to the reference OS passes
            // the check and gives the reference Z.
            tmpDlt = tmpOS - xPO.OS;
            tmpZ = Math.Round(xPO.Z + tmpDlt * tmpSlope, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// The inverse of xBuildPoint_XSl. It goes along a slope from the reference point to an
    /// absolute Z taken from V4 and V6, and finds the OS there.
    /// </summary>
    static bool xBuildPoint_YSl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS;
            double tmpZ;
            DrareRel.KXPoint xPO;
            double tmpSlope, tmpDlt;
            double v1arg1 = 1, v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            tmpZ = Math.Round(GetParametervalue(BD.V4) * v1arg1, 4);
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            // A slope within 1e-8 of zero can never change Z, so no OS can be solved. The
            // reference point is copied when its Z already equals the target or when V9 is
            // "RefPoint". Both branches add the same copy.
            if (Math.Abs(tmpSlope) < 0.00000001)
            {
                // tmpZ has been rounded to 4 decimals but xPO.Z has not, so this equality holds
                // only when the reference Z has no finer digits.
                if (xPO.Z == tmpZ)
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                }
                else if (BD.V9 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                }
                return true;
            }
            // These checks reject a target Z that the slope cannot reach in the chosen direction.
            // Going right on a rising slope can only climb, so a reference above the target is
            // rejected. "Left" mirrors this with the slope signs swapped. Rejected cases return
            // true and add a copy only for "RefPoint".
            if (BD.V8 == "Right")
            {
                if (tmpSlope > 0)
                {
                    if (xPO.Z > tmpZ)
                    {
                        if (BD.V9 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                        }
                        return true;
                    }
                }
                else if (tmpSlope < 0)
                {
                    if (xPO.Z < tmpZ)
                    {
                        if (BD.V9 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                        }
                        return true;
                    }
                }
            }
            else if (BD.V8 == "Left")
            {
                if (tmpSlope < 0)
                {
                    if (xPO.Z > tmpZ)
                    {
                        if (BD.V9 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                        }
                        return true;
                    }
                }
                else if (tmpSlope > 0)
                {
                    if (xPO.Z < tmpZ)
                    {
                        if (BD.V9 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", xPO.OS, mCH, xPO.Z, xPO.OS, mCH));
                        }
                        return true;
                    }
                }
            }
            // For example, take reference (0, 10), target Z 8, slope -0.5 and "Right". The slope
            // is negative and 10 is not below 8, so dlt = -2 and OS = 0 + (-2) / (-0.5) = 4.
            tmpDlt = tmpZ - xPO.Z;
            tmpOS = Math.Round(xPO.OS + tmpDlt / tmpSlope, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Steps a true length L along a slope line by splitting it into run L/√(1+s²) and rise
    /// L·s/√(1+s²). For example, L = 5 and s = 0.75 give √1.5625 = 1.25, so the run is 4 and the
    /// rise is 3.
    /// </summary>
    static bool xBuildPoint_LSl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpOS, tmpZ;
            DrareRel.KXPoint xPO;
            double tmpSlope, xOS;
            double v1arg1 = 1;
            double v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            double L;
            L = GetParametervalue(BD.V4) * v1arg1;
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            xOS = L / Math.Sqrt(1.0 + tmpSlope * tmpSlope);
            tmpZ = L * tmpSlope / Math.Sqrt(1.0 + tmpSlope * tmpSlope);
            // "Left" reverses both parts, so the point lies back down the same line. With the
            // values above, the step becomes (-4, -3). Any other V8 keeps the rightward step.
            if (BD.V8 == "Left")
            {
                xOS = -1 * xOS;
                tmpZ = -1 * tmpZ;
            }
            tmpZ = Math.Round(xPO.Z + tmpZ, 4);
            tmpOS = Math.Round(xPO.OS + xOS, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Like xBuildPoint_LSl, but it steps the length along the line perpendicular to the given
    /// slope. The parsed length is held in xOS until the final OS replaces it.
    /// </summary>
    static bool xBuildPoint_LPerSl(DrareRel.KXBuildDef BD)
    {
        try
        {
            double xOS, xZ;
            DrareRel.KXPoint xPO;
            double tmpSlope, resOS, resZ;
            double v1arg1 = 1, v3arg1 = 1;
            if (!double.TryParse(BD.V6, out v1arg1)) v1arg1 = 1;
            if (!double.TryParse(BD.V7, out v3arg1)) v3arg1 = 1;
            Boolean xEXE;
            xEXE = DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out xPO);
            if (xEXE == false)
            {
                return false;
            }
            xOS = GetParametervalue(BD.V4) * v1arg1;
            tmpSlope = GetParametervalue(BD.V5) * v3arg1;
            // For a slope within 1e-6 of zero, the perpendicular is vertical. The whole length
            // goes into Z and none into OS, which avoids dividing by zero in -1/s.
            if (Math.Abs(tmpSlope) < 0.000001)
            {
                resOS = 0;
                resZ = xOS;
            }
            else
            {
                // The perpendicular slope is the negative reciprocal. For example, s = 0.75 gives
                // -4/3, so √(1 + 16/9) = 5/3. A length of 5 then splits into OS step 3 and Z step
                // -4.
                tmpSlope = -1 / tmpSlope;
                resOS = xOS / Math.Sqrt(1.0 + tmpSlope * tmpSlope);
                resZ = xOS * tmpSlope / Math.Sqrt(1.0 + tmpSlope * tmpSlope);
            }
            // "Left" negates both steps. In the vertical case this sends the point down by the
            // length instead of up.
            if (BD.V8 == "Left")
            {
                resOS = -1 * resOS;
                resZ = -1 * resZ;
            }
            xZ = Math.Round(xPO.Z + resZ, 4);
            xOS = Math.Round(xPO.OS + resOS, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", xOS, mCH, xZ, xOS, mCH));
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Intersects line A (point named V4, slope V5 × V8) with line B (point named V6, slope V7 ×
    /// V9). Unlike the other builders, the two points are looked up by the names in V4 and V6.
    /// </summary>
    static bool xBuildPoint_Int(DrareRel.KXBuildDef BD)
    {
        try
        {
            // A "ver" in V7 or V5, in any case, marks that line as vertical, and the work is
            // handed to xBuildPoint_IntVer.
            if (BD.V7.ToLower() == "ver" || BD.V5.ToLower() == "ver")
            {
                return xBuildPoint_IntVer(BD);
            }
            double AArgs1, AArgs2, BArgs1, BArgs2;
            DrareRel.KXPoint PA;
            if (DaldaDex.KXCS.GetPointFromName(BD.V4, BD.xType, out PA) == false)
            {
                return false;
            }
            DrareRel.KXPoint PB;
            if (DaldaDex.KXCS.GetPointFromName(BD.V6, BD.xType, out PB) == false)
            {
                return false;
            }
            AArgs1 = GetParametervalue(BD.V5);
            BArgs1 = GetParametervalue(BD.V7);
            AArgs2 = GetParametervalue(BD.V8);
            BArgs2 = GetParametervalue(BD.V9);
            // A multiplier that evaluates to 0 is treated as 1, so a slope is never scaled to zero
            // through its multiplier.
            if (AArgs2 == 0)
            {
                AArgs2 = 1;
            }
            if (BArgs2 == 0)
            {
                BArgs2 = 1;
            }
            double Ld = 500;
            AArgs1 = AArgs1 * AArgs2;
            BArgs1 = BArgs1 * BArgs2;
            // Slopes closer than 1e-9 are treated as parallel. The method reports true without
            // adding or removing any point.
            if (Math.Abs(AArgs1 - BArgs1) < 0.000000001)
            {
                return true;
            }
            // Both lines are sampled at PA.OS - 500 and PA.OS + 500. These three-argument KXPoints
            // only feed the arithmetic and are never added to mPoints.
            DrareRel.KXPoint RefPCen = new DrareRel.KXPoint(0, PA.OS - Ld, PA.Z + AArgs1 * (-1 * Ld));
            DrareRel.KXPoint RefPEnd = new DrareRel.KXPoint(0, PA.OS + Ld, PA.Z + AArgs1 * Ld);
            double tmpOs = PA.OS - Ld;
            double tmpZ = PB.Z + BArgs1 * (tmpOs - PB.OS);
            DrareRel.KXPoint ObjPSt = new DrareRel.KXPoint(0, tmpOs, tmpZ);
            tmpOs = PA.OS + Ld;
            tmpZ = PB.Z + BArgs1 * (tmpOs - PB.OS);
            DrareRel.KXPoint ObjPEnd = new DrareRel.KXPoint(0, tmpOs, tmpZ);
            double dOs = (Ld + Ld);
            double dZ1 = RefPCen.Z - ObjPSt.Z;
            double dZ2 = RefPEnd.Z - ObjPEnd.Z;
            // The vertical gaps between the lines at the two ends shrink linearly, so the crossing
            // lies at the fraction |dZ1| / (|dZ1| + |dZ2|) of the 1000 span. For example, take PA
            // (0, 10) with slope 0.02 and PB (0, 9) with slope -0.03. Then dZ1 = 0 - 24 = -24 and
            // dZ2 = 20 - (-6) = 26, so Off = 1000 × 24/50 = 480 and tmpX = -20.
            double Off = dOs * Math.Abs(dZ1) / (Math.Abs(dZ1) + Math.Abs(dZ2));
            double tmpX = RefPCen.OS + Off;
            // Z is read off line A at tmpX. In the example, 0 + 20 × 480/1000 = 9.6, which matches
            // both 10 - 0.4 and 9 + 0.6.
            double tmpY = Math.Round(RefPCen.Z + (RefPEnd.Z - RefPCen.Z) * (tmpX - RefPCen.OS) / (RefPEnd.OS - RefPCen.OS), 4);
            tmpX = Math.Round(tmpX, 4);
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpX, mCH, tmpY, tmpX, mCH));
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Intersects a sloped line with a vertical one. The vertical line fixes OS, and the sloped
    /// line supplies Z at that OS.
    /// </summary>
    static bool xBuildPoint_IntVer(DrareRel.KXBuildDef BD)
    {
        try
        {
            double AArgs1, AArgs2;
            double tmpOS = 0, tmpZ = 0, Tmpdx = 0;
            DrareRel.KXPoint PA;
            if (DaldaDex.KXCS.GetPointFromName(BD.V4, BD.xType, out PA) == false)
            {
                return false;
            }
            DrareRel.KXPoint PB;
            if (DaldaDex.KXCS.GetPointFromName(BD.V6, BD.xType, out PB) == false)
            {
                return false;
            }
            // When V7 is "ver", PB gives the vertical line and PA the slope V5 × V8. When only V5
            // is "ver", the roles swap. If both are "ver", the first branch is taken. A zero
            // multiplier again becomes 1.
            if (BD.V7.ToLower() == "ver")
            {
                AArgs1 = GetParametervalue(BD.V5);
                AArgs2 = GetParametervalue(BD.V8);
                if (AArgs2 == 0)
                {
                    AArgs2 = 1;
                }
                AArgs1 = AArgs1 * AArgs2;
                tmpOS = Math.Round(PB.OS, 4);
                Tmpdx = tmpOS - PA.OS;
                tmpZ = Math.Round(PA.Z + Tmpdx * AArgs1, 4);
            }
            else if (BD.V5.ToLower() == "ver")
            {
                AArgs1 = GetParametervalue(BD.V7);
                AArgs2 = GetParametervalue(BD.V9);
                if (AArgs2 == 0)
                {
                    AArgs2 = 1;
                }
                AArgs1 = AArgs1 * AArgs2;
                tmpOS = Math.Round(PA.OS, 4);
                Tmpdx = tmpOS - PB.OS;
                tmpZ = Math.Round(PB.Z + Tmpdx * AArgs1, 4);
            }
            xDelPointByNo(BD.V2);
            DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", tmpOS, mCH, tmpZ, tmpOS, mCH));
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Finds a toe by intersecting a slope line from a start point with the level numbered V4. A
    /// fallback copy of the start point is stored only when V8 is "RefPoint".
    /// </summary>
    static bool xBuildPoint_Toe(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpSlope;
            DrareRel.KXPoint SPoint;
            // The start point here comes from GetPointFromNoWORef with V3, not the name lookup
            // used by the other builders.
            if (DaldaDex.KXCS.GetPointFromNoWORef(BD.V3, BD.xType, out SPoint) == false)
            {
                return false;
            }
            DrareRel.KXPoint PR1, ResPoint;
            double v1arg2 = GetParametervalue(BD.V11);
            // A "ver" slope drops straight from the start point. GetPointOnLevelForOS finds the
            // level at the start OS, and its result is stored rounded to 4 decimals.
            if (BD.V6.ToLower() == "ver")
            {
                if (DaldaDex.KXCS.GetPointOnLevelForOS(Convert.ToInt32(BD.V4), mCH, SPoint.OS, out ResPoint, true))
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", Math.Round(ResPoint.OS, 4), mCH, Math.Round(ResPoint.Z, 4), Math.Round(ResPoint.OS, 4), mCH));
                }
                else if (BD.V8 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", SPoint.OS, mCH, SPoint.Z, SPoint.OS, mCH));
                }
                return true;
            }
            // Unlike the multipliers in the intersection builders, a V11 that evaluates to 0 is
            // not replaced by 1, so it gives a flat slope. V5 then sets the sign: RightUp and
            // LeftDown rise, while RightDown and LeftUp fall when read left to right.
            tmpSlope = GetParametervalue(BD.V6) * v1arg2;
            if (BD.V5 == "RightUp" || BD.V5 == "LeftDown")
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            else if (BD.V5 == "RightDown" || BD.V5 == "LeftUp")
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            // A second point 1000 units away along the slope gives the line for
            // GetInterSectionPointWithLevel. The check is case-sensitive on "Left", and anything
            // else builds to the right. A V5 shorter than four characters throws, and the method
            // returns false.
            if (BD.V5.Substring(0, 4) == "Left")
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS - 1000, SPoint.Z - tmpSlope * 1000.0);
            }
            else
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS + 1000, SPoint.Z + tmpSlope * 1000.0);
            }
            if (GetInterSectionPointWithLevel(Convert.ToInt32(BD.V4), 0, SPoint, PR1, out ResPoint))
            {
                // A toe within 1e-4 of the start OS is pushed 1e-4 to the chosen side, leaving Z
                // as is. For example, a start OS of 5 with a result of 5.00003 going right gives
                // 5.0001.
                if (Math.Abs(ResPoint.OS - SPoint.OS) < 0.0001)
                {
                    if (BD.V5.Substring(0, 4) == "Left")
                    {
                        ResPoint.OS = SPoint.OS - 0.0001;
                    }
                    else
                    {
                        ResPoint.OS = SPoint.OS + 0.0001;
                    }
                }
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", Math.Round(ResPoint.OS, 4), mCH, Math.Round(ResPoint.Z, 4), Math.Round(ResPoint.OS, 4), mCH));
            }
            else if (BD.V8 == "RefPoint")
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", SPoint.OS, mCH, SPoint.Z, SPoint.OS, mCH));
            }
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Prepares the start point, signed slope and toe exactly once, then passes them to the limit
    /// helper named by V1. The helper's boolean result is not read. A V1 that matches none of the
    /// names does nothing.
    /// </summary>
    static void xBuildPoint_Toe_Limited(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpSlope;
            DrareRel.KXPoint SPoint;
            // Unlike xBuildPoint_Toe, this looks the start point up by name.
            if (DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out SPoint) == false)
            {
                return;
            }
            DrareRel.KXPoint PR1, ResPoint;
            double v1arg2 = GetParametervalue(BD.V11);
            tmpSlope = GetParametervalue(BD.V6) * v1arg2;
            if (BD.V5.ToLower() == "rightup" || BD.V5.ToLower() == "leftdown")
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            else if (BD.V5.ToLower() == "rightdown" || BD.V5.ToLower() == "leftup")
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            // Here the check is on a lowercase "righ" and every other prefix builds leftward. This
            // is the opposite default from xBuildPoint_Toe.
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS + 1000, SPoint.Z + tmpSlope * 1000.0);
            }
            else
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS - 1000, SPoint.Z - tmpSlope * 1000.0);
            }
            // The intersection is attempted before dispatch whether or not it succeeds. Its
            // outcome travels as blnRes, and each helper must check it before trusting ResPoint.
            Boolean blnRes = GetInterSectionPointWithLevel(Convert.ToInt32(BD.V4), 0, SPoint, PR1, out ResPoint);
            if (BD.V1 == "Toe-XMax")
            {
                xBuildPoint_Toe_XMax(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-XMin")
            {
                xBuildPoint_Toe_XMin(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-YMax")
            {
                xBuildPoint_Toe_YMax(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-YMin")
            {
                xBuildPoint_Toe_YMin(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-dxMax")
            {
                xBuildPoint_Toe_dxMax(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-dxMin")
            {
                xBuildPoint_Toe_dxMin(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-dyMax")
            {
                xBuildPoint_Toe_dyMax(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-dyMin")
            {
                xBuildPoint_Toe_dyMin(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-LMax")
            {
                xBuildPoint_Toe_LMax(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
            else if (BD.V1 == "Toe-LMin")
            {
                xBuildPoint_Toe_LMin(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
        }
        catch (Exception E)
        {
            return;
        }
    }
    /// <summary>
    /// Uses the same start point, slope and toe preparation as xBuildPoint_Toe_Limited, but
    /// dispatches only the "No-Toe-dy" case.
    /// </summary>
    static void xBuildPoint_NoToe(DrareRel.KXBuildDef BD)
    {
        try
        {
            double tmpSlope;
            DrareRel.KXPoint SPoint;
            if (DaldaDex.KXCS.GetPointFromName(BD.V3, BD.xType, out SPoint) == false)
            {
                return;
            }
            DrareRel.KXPoint PR1, ResPoint;
            double v1arg2 = GetParametervalue(BD.V11);
            tmpSlope = GetParametervalue(BD.V6) * v1arg2;
            if (BD.V5.ToLower() == "rightup" || BD.V5.ToLower() == "leftdown")
            {
                tmpSlope = Math.Abs(tmpSlope);
            }
            else if (BD.V5.ToLower() == "rightdown" || BD.V5.ToLower() == "leftup")
            {
                tmpSlope = -1 * Math.Abs(tmpSlope);
            }
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS + 1000, SPoint.Z + tmpSlope * 1000.0);
            }
            else
            {
                PR1 = new DrareRel.KXPoint(0, SPoint.OS - 1000, SPoint.Z - tmpSlope * 1000.0);
            }
            Boolean blnRes = GetInterSectionPointWithLevel(Convert.ToInt32(BD.V4), 0, SPoint, PR1, out ResPoint);
            if (BD.V1 == "No-Toe-dy")
            {
                xBuildPoint_No_Toe_dy(BD, SPoint, ResPoint, blnRes, tmpSlope);
            }
        }
        catch (Exception E)
        {
            return;
        }
    }
    /// <summary>
    /// Accepts the toe only if it does not pass an OS limit from V7 in the build direction.
    /// Otherwise it falls back to a point chosen by V8, V9 or V10. A "Limit" fallback sits on the
    /// slope at the limit OS, and a "RefPoint" fallback copies the start point. Both are stored
    /// with the third argument false.
    /// </summary>
    static Boolean xBuildPoint_Toe_XMax(DrareRel.KXBuildDef BD, DrareRel.KXPoint RefPoint, DrareRel.KXPoint ToePoint, Boolean ToeStatus, double Sl)
    {
        try
        {
            double v6arg = Math.Round(GetParametervalue(BD.V7), 4);
            // Z is the slope line evaluated at the limit, for use by any "Limit" fallback. For
            // example, start (2, 10), slope -0.5 and limit 6 give Z = 10 - 0.5 × 4 = 8.
            double Z = Math.Round(RefPoint.Z + Sl * (v6arg - RefPoint.OS), 4);
            // First case: the limit lies behind the start in the build direction (left of it when
            // going right, right of it when going left). V8 picks the fallback, and the method
            // stops without considering the toe.
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                if (v6arg < RefPoint.OS)
                {
                    if (BD.V8 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                    }
                    else if (BD.V8 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                    }
                    return true;
                }
            }
            else if (v6arg > RefPoint.OS)
            {
                if (BD.V8 == "Limit")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                }
                else if (BD.V8 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                }
                return true;
            }
            // Second case: no toe was found, so V9 picks the fallback. ToePoint is read only after
            // this check.
            if (ToeStatus == false)
            {
                if (BD.V9 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                }
                else if (BD.V9 == "Limit")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                }
                return true;
            }
            // Third case: the toe is kept if it stops at or before the limit. In the example, a
            // toe at OS 5 satisfies 5 ≤ 6 when going right. When going left, the toe must be at or
            // beyond the limit.
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                if (ToePoint.OS <= v6arg)
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, mCH, ToePoint.Z, ToePoint.OS, mCH));
                    return true;
                }
            }
            else if (ToePoint.OS >= v6arg)
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, mCH, ToePoint.Z, ToePoint.OS, mCH));
                return true;
            }
            // Fourth case: the toe overshot the limit. In the example, a toe at OS 8 with V10 =
            // "Limit" stores (6, 8).
            if (BD.V10 == "RefPoint")
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
            }
            else if (BD.V10 == "Limit")
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
            }
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
    /// <summary>
    /// Same four-case flow and fallbacks as xBuildPoint_Toe_XMax, but the V7 OS is a minimum reach
    /// rather than a maximum.
    /// </summary>
    static Boolean xBuildPoint_Toe_XMin(DrareRel.KXBuildDef BD, DrareRel.KXPoint RefPoint, DrareRel.KXPoint ToePoint, Boolean ToeStatus, double Sl)
    {
        try
        {
            double v6arg = Math.Round(GetParametervalue(BD.V7), 4);
            double Z = Math.Round(RefPoint.Z + Sl * (v6arg - RefPoint.OS), 4);
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                if (v6arg < RefPoint.OS)
                {
                    if (BD.V8 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                    }
                    else if (BD.V8 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                    }
                    return true;
                }
            }
            else if (v6arg > RefPoint.OS)
            {
                if (BD.V8 == "Limit")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                }
                else if (BD.V8 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                }
                return true;
            }
            if (ToeStatus == false)
            {
                if (BD.V9 == "RefPoint")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
                }
                else if (BD.V9 == "Limit")
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
                }
                return true;
            }
            // The comparisons are reversed from the maximum case. Going right, the toe is kept
            // only at or past the limit, so with a limit of 6, a toe at 5 drops through to V10.
            // Going left, the toe must be at or before the limit.
            if (BD.V5.Substring(0, 4).ToLower() == "righ")
            {
                if (ToePoint.OS >= v6arg)
                {
                    xDelPointByNo(BD.V2);
                    DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, mCH, ToePoint.Z, ToePoint.OS, mCH));
                    return true;
                }
            }
            else if (ToePoint.OS <= v6arg)
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, mCH, ToePoint.Z, ToePoint.OS, mCH));
                return true;
            }
            // The toe fell short of the limit, so V10 picks between the start-point copy and the
            // point on the slope at the limit.
            if (BD.V10 == "RefPoint")
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, mCH, RefPoint.Z, RefPoint.OS, mCH));
            }
            else if (BD.V10 == "Limit")
            {
                xDelPointByNo(BD.V2);
                DaldaDex.KXCS.CS.mPoints.Add(new DrareRel.KXPoint(0, BD.xType, false, 0, BD.V2, "", v6arg, mCH, Z, v6arg, mCH));
            }
            return true;
        }
        catch (Exception E)
        {
            return false;
        }
    }
}
