/*
 * Builds one point numbered BD.V2 by running a line of rate Sl out from RefPoint to a limit read
 * through GetParametervalue(BD.V7). That limit is a target Z, a horizontal or vertical distance, a
 * length along the line, or a target OS. Each method then writes the limit point, RefPoint, or
 * ToePoint when ToeStatus is true and the toe passes the method's test, with the strings "Limit"
 * and "RefPoint" in BD.V8, BD.V9 or BD.V10 choosing between the first two. Every write calls
 * xDelPointByNo(BD.V2), then adds a KXPoint with KXEngine.mCH to CS.mPoints. Each method returns
 * false only when the catch runs.
 */
using System;
using System.Windows.Forms;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.Actions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.Constants;
using MiviTro.Generics;
using MiviTro.Serialize;

using static DaldaDex.KXCS;
using DrareRel;
using DaldaDex;

namespace DaldaDex
{
    public static partial class KXEngine
    {

        /// <summary>
        /// Target-Z limit that keeps the toe only while it has not yet passed the level ValX in the
        /// outward direction. The outward direction is rising OS when BD.V5 starts with "righ" in
        /// any case, and falling OS for every other BD.V5.
        /// </summary>
        private static bool xBuildPoint_Toe_YMax(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                // ValX is the target Z, rounded to four places and kept signed.
                double ValX = Math.Round(GetParametervalue(BD.V7), 4);
                // PosX is where the line from RefPoint reaches Z = ValX: OS + (ValX - Z) / Sl.
                // Example: RefPoint OS 5, Z 10, Sl 0.5 and ValX 12 give 5 + 2 / 0.5 = 9. An Sl of
                // 0 does not throw, because double division yields an infinity, or NaN when ValX
                // equals RefPoint.Z, and NaN fails both side checks below.
                double PosX = Math.Round(RefPoint.OS + ((ValX - RefPoint.Z) / Sl), 4);

                // Substring(0, 4) throws when BD.V5 has fewer than four characters or is null, and
                // the catch turns that into false before any point is written.
                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {

                    // On the right, a PosX below RefPoint.OS means the level is reached behind the
                    // reference point, and BD.V8 alone then decides the point. The match on BD.V8
                    // is case-sensitive, and any value other than exactly "Limit" or "RefPoint"
                    // writes nothing but still returns true. In the example PosX 9 is not below 5,
                    // so the right side goes on.
                    if (PosX < RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            // The limit point passes PosX where RefPoint writes pass RefPoint.OS,
                            // and ValX where they pass RefPoint.Z.
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        // Returning here skips ToeStatus entirely, so the toe is never written
                        // when the level lies behind the reference point.
                        return true;
                    }

                }
                else
                {


                    // Mirror of the right-side check: on the left a PosX above RefPoint.OS is
                    // behind the reference point. In the example PosX 9 > 5, so a left-side build
                    // would take this branch.
                    if (PosX > RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }
                }


                // Without a toe, BD.V9 picks RefPoint or the limit point (PosX, ValX). As with
                // BD.V8, an unmatched value adds nothing but still returns true.
                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // The toe test depends on the side and the sign of Sl. On the right with Sl >=
                    // 0, Z grows with OS, so a toe at or below ValX has not yet passed the level.
                    // With Sl < 0 the test flips to at or above. The left side uses the opposite
                    // tests because OS falls outward.
                    if (BD.V5.Substring(0, 4).ToLower() == "righ")
                    {
                        if (Sl >= 0)
                        {
                            if (ToePoint.Z <= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                // Only writes of ToePoint pass true as the third constructor
                                // argument; every other write in this method passes false.
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }
                        }
                        else
                        {
                            if (ToePoint.Z >= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }

                        }
                    }
                    else
                    {
                        if (Sl >= 0)
                        {
                            if (ToePoint.Z >= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }

                        }
                        else
                        {
                            if (ToePoint.Z <= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }
                        }
                    }

                    // A toe that fails its test falls through to BD.V10, which chooses between
                    // RefPoint and the limit point in the same way BD.V9 does.
                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));

                    }
                    return true;
                }



            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Same flow and PosX as xBuildPoint_Toe_YMax, with every toe comparison reversed. The toe
        /// is kept only once it has reached or passed the level ValX in the outward direction. The
        /// BD.V8 and BD.V9 branches are identical.
        /// </summary>
        private static bool xBuildPoint_Toe_YMin(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                double ValX = Math.Round(GetParametervalue(BD.V7), 4);
                // Computed before the side check exactly as in the YMax method, so an Sl of 0
                // again gives an infinite or NaN PosX rather than an exception.
                double PosX = Math.Round(RefPoint.OS + ((ValX - RefPoint.Z) / Sl), 4);

                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {

                    if (PosX < RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }

                }
                else
                {


                    if (PosX > RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }
                }


                // From here on the flow matches xBuildPoint_Toe_YMax; only the toe comparisons
                // below differ.
                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // Example: right side, Sl 0.5, ValX 12. A toe at Z 13 passes here (13 >= 12)
                    // and is written, while the same toe would go to BD.V10 in
                    // xBuildPoint_Toe_YMax. A toe exactly at ValX passes in both methods, because
                    // both tests include equality.
                    if (BD.V5.Substring(0, 4).ToLower() == "righ")
                    {
                        if (Sl >= 0)
                        {
                            if (ToePoint.Z >= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }
                        }
                        else
                        {
                            if (ToePoint.Z <= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (Sl >= 0)
                        {
                            if (ToePoint.Z <= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                                return true;

                            }

                        }
                        else
                        {
                            if (ToePoint.Z >= ValX)
                            {
                                xDelPointByNo(BD.V2);
                                CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                                return true;

                            }

                        }
                    }

                    // A toe still short of the level lands here, and BD.V10 decides which point is
                    // written.
                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, ValX, PosX, KXEngine.mCH));

                    }
                    return true;
                }



            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Horizontal-distance limit: the limit point lies ValX along OS from RefPoint on the line,
        /// and a toe nearer than ValX in OS is kept.
        /// </summary>
        private static bool xBuildPoint_Toe_dxMax(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                // Math.Abs makes a negative parameter act as the same distance. ValX itself is not
                // rounded here; only the derived coordinates are.
                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double PosY;
                double PosX;
                // HR is the OS gap between the reference point and the toe; Z plays no part in it.
                double HR = Math.Abs(RefPoint.OS - ToePoint.OS);

                // Unlike the target-Z methods there is no behind-the-reference check, so BD.V8 is
                // never read. Any BD.V5 not starting with "righ" counts as the left side.
                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {
                    // Example: RefPoint OS 5, Z 10, Sl -0.5, ValX 4. On the right this gives PosY
                    // 10 + (-0.5 * 4) = 8 and PosX 9; on the left it gives PosY 12 and PosX 1.
                    PosY = Math.Round(RefPoint.Z + (Sl * ValX), 4);
                    PosX = Math.Round(RefPoint.OS + ValX, 4);
                }
                else
                {
                    PosY = Math.Round(RefPoint.Z - (Sl * ValX), 4);
                    PosX = Math.Round(RefPoint.OS - ValX, 4);

                }


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // The test is strict. With the example, a toe at OS 7 gives HR 2 < 4 and is
                    // written, while a toe exactly 4 away goes to BD.V10.
                    if (HR < ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                        return true;
                    }

                    // For a toe at or beyond ValX, BD.V10 picks RefPoint or (PosX, PosY).
                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }




            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Same computation as xBuildPoint_Toe_dxMax; only the toe test is reversed, so a toe
        /// farther than ValX in OS is kept.
        /// </summary>
        private static bool xBuildPoint_Toe_dxMin(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double PosY;
                double PosX;
                // HR again measures only the OS gap, so a toe straight above or below RefPoint has
                // HR 0.
                double HR = Math.Abs(RefPoint.OS - ToePoint.OS);

                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {
                    PosY = Math.Round(RefPoint.Z + (Sl * ValX), 4);
                    PosX = Math.Round(RefPoint.OS + ValX, 4);
                }
                else
                {
                    PosY = Math.Round(RefPoint.Z - (Sl * ValX), 4);
                    PosX = Math.Round(RefPoint.OS - ValX, 4);

                }


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // Strictly greater: with RefPoint OS 5 and ValX 4, a toe at OS 10 (HR 5) is
                    // written. A toe at OS 9 (HR exactly 4) or nearer falls to BD.V10.
                    if (HR > ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                        return true;
                    }

                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }




            }
            catch (Exception) { return false; }
        }



        /// <summary>
        /// Vertical-distance limit: the limit point is where the line from RefPoint has changed Z
        /// by ValX in the outward direction. A toe whose Z differs from RefPoint.Z by less than
        /// ValX is kept.
        /// </summary>
        private static bool xBuildPoint_Toe_dyMax(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                // Math.Abs turns the parameter into an unsigned Z change; the branches below
                // supply the sign.
                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double PosY;
                double PosX;
                // HR compares Z only and ignores how far apart the points are in OS.
                double HR = Math.Abs(RefPoint.Z - ToePoint.Z);

                // For nonzero Sl the four branches move PosX outward (higher OS on the right,
                // lower on the left) and move PosY up or down so the point stays on the line.
                // Example: right side, RefPoint OS 5, Z 10, Sl -0.5, ValX 2 takes the else branch
                // and gives PosY 8 and PosX 5 - 2 / -0.5 = 9.
                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {
                    // An Sl of exactly 0 takes the else branch, where ValX / 0 gives an infinite
                    // PosX (NaN when ValX is 0) and no exception is raised.
                    if(Sl>0)
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                }
                else
                {
                    if (Sl > 0)
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);
                    }

                }


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // The test is strict: a toe exactly ValX above or below RefPoint falls to
                    // BD.V10.
                    if (HR < ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                        return true;
                    }

                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }




            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Same limit point and HR as xBuildPoint_Toe_dyMax, but the toe is kept only when its Z
        /// differs from RefPoint.Z by more than ValX.
        /// </summary>
        private static bool xBuildPoint_Toe_dyMin(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double PosY;
                double PosX;
                double HR = Math.Abs(RefPoint.Z - ToePoint.Z);

                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {
                    if (Sl > 0)
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                }
                else
                {
                    if (Sl > 0)
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);
                    }

                }


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // Example: RefPoint Z 10 and ValX 2. A toe at Z 7 (HR 3) is written; a toe at
                    // Z 8 or Z 11 is not.
                    if (HR > ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                        return true;
                    }

                    // Each BD.V10 branch returns on its own. An unmatched value reaches the final
                    // return true with nothing written, the same outcome as the if/else form in
                    // the other methods.
                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        return true;
                    }


                     if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                        return true;
                    }

                    return true;
                }




            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Length limit: the limit point is ValX along the line from RefPoint, and a toe whose
        /// straight-line distance from RefPoint is below ValX is kept.
        /// </summary>
        private static bool xBuildPoint_Toe_LMax(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double SL)
        {
            try
            {

                // As in the distance methods, the absolute value is taken and ValX is left
                // unrounded.
                double ValX = Math.Abs(GetParametervalue(BD.V7));
                // HR is the straight-line distance between RefPoint and ToePoint, using both the Z
                // and the OS differences.
                double HR = Math.Sqrt(((RefPoint.Z - ToePoint.Z) * (RefPoint.Z - ToePoint.Z)) + ((RefPoint.OS - ToePoint.OS) * (RefPoint.OS - ToePoint.OS)));
                double PosY;
                double PosX;

                // R1 and R2 split the length ValX into its OS and Z parts on a line of rate SL,
                // since 1 + SL squared is the squared length per unit of OS. Example: ValX 5 and
                // SL 0.75 give a root of 1.25, so R1 = 4 and R2 = 3.
                double R1 = ValX / Math.Sqrt(1 + (SL * SL));
                // Here the side test is against "left", so any BD.V5 whose first four characters
                // are not "left" is handled as the right side. The other methods instead handle
                // anything not starting with "righ" as the left side.
                if(BD.V5.Substring(0 , 4).ToLower() == "left")
                {
                    R1 = -1 * R1;
                }
                // With the example on the right, RefPoint OS 5 and Z 10 give PosX 9 and PosY 13.
                // On the left both parts flip, giving PosX 1 and PosY 7.
                PosX = Math.Round(RefPoint.OS + R1, 4);

                double R2 = (ValX * SL) / Math.Sqrt(1 + (SL * SL));
                if (BD.V5.Substring(0, 4).ToLower() == "left")
                {
                    R2 = -1 * R2;
                }
                PosY = Math.Round(RefPoint.Z + R2, 4);


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // The test is strict: with ValX 5, a toe exactly 5 from RefPoint goes to
                    // BD.V10.
                    if (HR < ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                        return true;
                    }

                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }




            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Same limit point and HR as xBuildPoint_Toe_LMax; the toe is kept only when it is farther
        /// than ValX from RefPoint.
        /// </summary>
        private static bool xBuildPoint_Toe_LMin(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double SL)
        {
            try
            {

                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double HR = Math.Sqrt(((RefPoint.Z - ToePoint.Z) * (RefPoint.Z - ToePoint.Z)) + ((RefPoint.OS - ToePoint.OS) * (RefPoint.OS - ToePoint.OS)));
                double PosY;
                double PosX;

                double R1 = ValX / Math.Sqrt(1 + (SL * SL));
                if (BD.V5.Substring(0, 4).ToLower() == "left")
                {
                    R1 = -1 * R1;
                }
                PosX = Math.Round(RefPoint.OS + R1, 4);

                double R2 = (ValX * SL) / Math.Sqrt(1 + (SL * SL));
                if (BD.V5.Substring(0, 4).ToLower() == "left")
                {
                    R2 = -1 * R2;
                }
                PosY = Math.Round(RefPoint.Z + R2, 4);


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    // Example: RefPoint at OS 5, Z 10 and ValX 5. A toe at OS 11, Z 10 gives HR 6
                    // and is written; one at OS 8, Z 14 gives HR exactly 5 and is not.
                    if (HR > ValX)
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));

                        return true;
                    }

                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));

                    }
                    return true;
                }




            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Target-OS limit: the limit point sits at OS = ValX on the line from RefPoint, and a toe
        /// that has not passed ValX in the outward direction is kept.
        /// </summary>
        private static bool xBuildPoint_No_Toe_X(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                // ValX is the target OS, rounded to four places and kept signed.
                double ValX = Math.Round(GetParametervalue(BD.V7), 4);
                // PosY is the line's Z at that OS: Z + Sl * (ValX - OS). Example: RefPoint OS 5, Z
                // 10, Sl 0.5, ValX 9 gives 10 + 0.5 * 4 = 12. No division is involved, so an Sl of
                // 0 simply gives PosY = RefPoint.Z.
                double PosY = Math.Round(RefPoint.Z + (Sl * (ValX - RefPoint.OS)), 4);

                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {

                    // A target OS behind RefPoint puts BD.V8 in charge before the toe is looked
                    // at. A ValX equal to RefPoint.OS passes on both sides.
                    if (ValX < RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            // The limit point passes ValX where RefPoint writes pass RefPoint.OS,
                            // and PosY where they pass RefPoint.Z.
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", ValX, KXEngine.mCH, PosY, ValX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }

                }
                else
                {


                    if (ValX > RefPoint.OS)
                    {

                        if (BD.V8 == "Limit")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", ValX, KXEngine.mCH, PosY, ValX, KXEngine.mCH));
                        }
                        else if (BD.V8 == "RefPoint")
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }
                }


                if (!ToeStatus)
                {
                    if (BD.V9 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                    else if (BD.V9 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", ValX, KXEngine.mCH, PosY, ValX, KXEngine.mCH));

                    }
                    return true;
                }
                else
                {

                    if (BD.V5.Substring(0, 4).ToLower() == "righ")
                    {
                        // The right side keeps a toe at or before ValX: with the example, a toe at
                        // OS 8 is written and one at OS 10 goes to BD.V10. The left side keeps a
                        // toe at or beyond ValX, since OS falls outward.
                        if (ToePoint.OS <= ValX)
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                            return true;

                        }

                    }
                    else
                    {
                        if (ToePoint.OS >= ValX)
                        {
                            xDelPointByNo(BD.V2);
                            CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", ToePoint.OS, KXEngine.mCH, ToePoint.Z, ToePoint.OS, KXEngine.mCH));
                            return true;

                        }

                    }


                    if (BD.V10 == "RefPoint")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));


                    }
                    else if (BD.V10 == "Limit")
                    {
                        xDelPointByNo(BD.V2);
                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", ValX, KXEngine.mCH, PosY, ValX, KXEngine.mCH));

                    }
                    return true;
                }



            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// Vertical-distance limit with the same PosX and PosY as xBuildPoint_Toe_dyMax, but with
        /// different writes. BD.V8 is never read, and "Limit" in BD.V9 or BD.V10 writes nothing.
        /// The computed point is written when the toe is at least ValX away in Z.
        /// </summary>
        private static bool xBuildPoint_No_Toe_dy(KXBuildDef BD, KXPoint RefPoint, KXPoint ToePoint, bool ToeStatus, double Sl)
        {
            try
            {

                double ValX = Math.Abs(GetParametervalue(BD.V7));
                double PosY ;
                double PosX ;
                // HR compares Z only, as in the dy methods above.
                double HR = Math.Abs(RefPoint.Z - ToePoint.Z);


                // The branches match xBuildPoint_Toe_dyMax, including the infinite or NaN PosX
                // when Sl is 0.
                if (BD.V5.Substring(0, 4).ToLower() == "righ")
                {
                    if (Sl > 0)
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                }
                else
                {
                    if (Sl > 0)
                    {
                        PosY = Math.Round(RefPoint.Z - ValX, 4);
                        PosX = Math.Round(RefPoint.OS - (ValX / Sl), 4);

                    }
                    else
                    {
                        PosY = Math.Round(RefPoint.Z + ValX, 4);
                        PosX = Math.Round(RefPoint.OS + (ValX / Sl), 4);
                    }

                }



                if (!ToeStatus)
                {
                    // xDelPointByNo(BD.V2) runs before BD.V9 is tested, so it is called even when
                    // BD.V9 holds something other than "RefPoint" and no point is then added.
                    xDelPointByNo(BD.V2);
                    if (BD.V9 == "RefPoint")
                    {

                        CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                    }
                   
                    return true;
                }
                else
                {

                    // With a toe nearer than ValX in Z, only a BD.V10 equal to "RefPoint" adds a
                    // point; the toe itself is never written on this path. Example: RefPoint Z 10,
                    // ValX 2 and a toe at Z 11 give HR 1, which lands here.
                    if (HR < ValX)
                    {
                        xDelPointByNo(BD.V2);
                        if (BD.V10 == "RefPoint")
                        {
                            CS.mPoints.Add(new KXPoint(0, BD.xType, false, 0, BD.V2, "", RefPoint.OS, KXEngine.mCH, RefPoint.Z, RefPoint.OS, KXEngine.mCH));

                        }
                        return true;
                    }

                    // A toe at least ValX away in Z gets the computed (PosX, PosY). This is the
                    // one write that passes true as the third argument without using ToePoint's
                    // coordinates.
                    xDelPointByNo(BD.V2);
                    CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", PosX, KXEngine.mCH, PosY, PosX, KXEngine.mCH));
                    return true;
                }



            }
            catch (Exception) { return false; }
        }
    }
}
