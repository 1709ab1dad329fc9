/*
 * Builds a rock toe at one cross-section chainage. It derives a target level from the lowest
 * casing point and a clamped height, then finds where the casing rises through that level. From
 * that crossing it drops a sloped line to the original ground and adds the resulting named points
 * to the cross-section store. CreateRockToe is the entry point: it sets the static chainage and,
 * through CalRL, the static level that the intersection and berm checks read, so the builder
 * methods rely on it having run first. CheckForRaiseBerm then picks one of three builders, which
 * keep the casing line, raise its berm, or cut its end points and rejoin it at the ground.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using DaldaDex;

namespace DaldaDex
{
    internal class KXBuildDamRockToe
    {
        /// <summary>
        /// Target level set by CalRL as the lowest casing Z plus the clamped height.
        /// FindCasingIntPoint, CheckForRaiseBerm and the raised-berm builder all read it, so it
        /// must be set before they run, and it keeps its value between calls.
        /// </summary>
        public static double mRL;
        /// <summary>
        /// Chainage of the section being built. It is written at the start of CreateRockToe and
        /// stamped on every point the builders add.
        /// </summary>
        public static double mCH;
        /// <summary>
        /// Returns false when parsing, the level calculation or the berm check fails, or when
        /// anything throws. Once a case from 1 to 4 is chosen the method returns true and the
        /// builder's own result is not returned.
        /// </summary>
        public static bool CreateRockToe(double xCH, KXBuildDef xBuildDef)
        {
            try
            {
                double RockToeRL = KXEngine.GetParametervalue(xBuildDef.V6);
                // V7 must hold at least four comma-separated entries, which CalRL reads as a
                // percentage, a lower clamp, an upper clamp and a minimum available height. Fewer
                // entries throw here and end in false.
                string[] Strarr = xBuildDef.V7.Split(',');
                double[] nStrarr = new double[4];
                nStrarr[0] = KXEngine.GetParametervalue(Strarr[0]);
                nStrarr[1] = KXEngine.GetParametervalue(Strarr[1]);
                nStrarr[2] = KXEngine.GetParametervalue(Strarr[2]);
                nStrarr[3] = KXEngine.GetParametervalue(Strarr[3]);

                mCH = xCH;

                List<KXPoint> CasingLevel = new List<KXPoint>();
                List<KXPoint> OGLevel = new List<KXPoint>(); 

                KXCS.GetPointsForLineNo1(System.Convert.ToInt32(xBuildDef.V4), out CasingLevel); //Creation of Main Points Casing Line No. 1

                // Drops points that share an offset. A line with fewer than two points comes back
                // empty, and CalRL then fails on the empty list.
                CasingLevel = RemoveDuplicateOS(CasingLevel);

                // The side sets the walking order: on Right the casing starts at its largest
                // offset, otherwise at its smallest. FindCasingIntPoint and the builders' use of
                // the first entries depend on this order.
                if (xBuildDef.V3 == "Right")
                {
                    CasingLevel = CasingLevel.OrderByDescending(p => p.OS).ToList();
                }
                else
                    CasingLevel = CasingLevel.OrderBy(p => p.OS).ToList();

                // V5 names the original ground line, which is used only as the target for the toe
                // and extension intersections.
                KXCS.GetPointsForLineNo1(System.Convert.ToInt32(xBuildDef.V5), out OGLevel);

                // Sets mRL, so it must run before CheckForRaiseBerm, which counts the points below
                // that level.
                if (!CalRL(CasingLevel, xBuildDef, nStrarr)) return false;

                // 0 means the check threw, 1 keeps the casing as is, 2 raises the berm, 3 keeps it
                // and also records the next two casing points, and 4 cuts the berm.
                int nBerm = CheckForRaiseBerm(xBuildDef, CasingLevel);


                switch(nBerm)
                {
                    case 0:
                        return false;
                    case 1:
                        CreateRockToeAsIs(CasingLevel, OGLevel, xBuildDef, false);
                        return true;
                    case 2:
                        CreateRockToeWithRaisedBerm(CasingLevel, OGLevel, xBuildDef);
                        return true;
                    case 3:
                        CreateRockToeAsIs(CasingLevel, OGLevel, xBuildDef, true);
                        return true;
                    case 4:
                        CreateRockToeDelBerm(CasingLevel, OGLevel, xBuildDef);
                        return true;

                    default:
                        return true;
                }
            }
            catch(Exception e)
            {
                return false;
            }
        }
        

        /// <summary>
        /// Adds three points to line V2, or five when berm is true: the toe foot on the ground, the
        /// casing crossing at mRL and casing[0], then casing[1] and casing[2]. With berm true and
        /// fewer than three casing points, the indexing throws after the earlier points were added
        /// and returns false.
        /// </summary>
        public static bool CreateRockToeAsIs(List<KXPoint> xCasingLevel, List<KXPoint> xOglLevel, KXBuildDef xBuildDef, bool berm)
        {
            try
            {
                KXPoint xFirstInt = new KXPoint();
                double z = 0, os = 0, z1 = 0, os1 = 0;
                if (!FindCasingIntPoint(xCasingLevel, out z, out os, out z1, out os1))
                {
                    return false;
                }
                xFirstInt.Z = z;
                xFirstInt.OS = os;
                
                KXPoint Intpoint1 = new KXPoint();
                KXPoint Intpoint2 = new KXPoint();
               

                // The toe slope runs 100 offset units toward smaller OS on Right and larger OS
                // otherwise, falling V9 per unit of offset. For example, V9 = 0.5 from a crossing
                // at (50, 104) gives the far end (-50, 54) on Right. The ground must be met within
                // that span, because the intersection only accepts hits inside both segments.
                if (xBuildDef.V3 == "Right")
                {
                    Intpoint1.OS = xFirstInt.OS - 100;
                    Intpoint1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Intpoint1, xFirstInt, out Intpoint2))
                    {
                        return false;
                    }
                }
                else
                {
                    Intpoint1.OS = xFirstInt.OS + 100;
                    Intpoint1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Intpoint1, xFirstInt, out Intpoint2))
                    {
                        return false;
                    }
                }
                // Points are added in order (foot, crossing, first casing point) on line V2 at
                // chainage mCH.
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-1", "-", Intpoint2.OS, mCH, Intpoint2.Z, Intpoint2.OS, Intpoint2.Z));
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-2", "-", xFirstInt.OS, mCH, xFirstInt.Z, xFirstInt.OS, xFirstInt.Z));
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-3", "-", xCasingLevel[0].OS, mCH, xCasingLevel[0].Z, xCasingLevel[0].OS, xCasingLevel[0].Z));
                if (berm)
                {
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-4", "-", xCasingLevel[1].OS, mCH, xCasingLevel[1].Z, xCasingLevel[1].OS, xCasingLevel[1].Z));
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-5", "-", xCasingLevel[2].OS, mCH, xCasingLevel[2].Z, xCasingLevel[2].OS, xCasingLevel[2].Z));
                }

                return true;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Raises the berm by meeting a level line at mRL with the extended first casing segment,
        /// then rebuilding casing line V4 through the crossing and that point in place of casing[1]
        /// and casing[2].
        /// </summary>
        public static bool CreateRockToeWithRaisedBerm(List<KXPoint> xCasingLevel, List<KXPoint> xOglLevel, KXBuildDef xBuildDef)
        {
            try
            {
                KXPoint xFirstInt = new KXPoint();
                double z = 0, os = 0, z1 = 0, os1 = 0;
                if (!FindCasingIntPoint(xCasingLevel, out z, out os, out z1, out os1))
                {
                    return false;
                }

                xFirstInt.Z = z;
                xFirstInt.OS = os;

                KXPoint Lp1 = new KXPoint();
                KXPoint Lp2 = new KXPoint();
                KXPoint Intpoint = new KXPoint();

                // Lp1 and the crossing share Z = mRL, so this is a level line. GetInt4Points does
                // not limit the hit to either segment, so Lp2 can lie on the extension of
                // casing[0] to casing[1] beyond its ends.
                Lp1.OS = xFirstInt.OS - 100;
                Lp1.Z = mRL;
                if(!GetInt4Points(xFirstInt, Lp1, xCasingLevel[0],xCasingLevel[1], out Lp2))
                {
                    return false;
                }
                // Lp1 is reused here as the far end of the toe slope, built by the same side rule
                // as in CreateRockToeAsIs.
                if (xBuildDef.V3 == "Right")
                {
                    Lp1.OS = xFirstInt.OS - 100;
                    Lp1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp1, xFirstInt, out Intpoint))
                    {
                        return false;
                    }
                }
                else
                {
                    Lp1.OS = xFirstInt.OS + 100;
                    Lp1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp1, xFirstInt, out Intpoint))
                    {
                        return false;
                    }
                }

                // Four points go on line V2 before the casing is changed. A later throw returns
                // false but leaves these points in place.
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-1", "-", Intpoint.OS, mCH, Intpoint.Z, Intpoint.OS, Intpoint.Z));
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-2", "-", xFirstInt.OS, mCH, xFirstInt.Z, xFirstInt.OS, xFirstInt.Z));
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-3", "-", xCasingLevel[0].OS, mCH, xCasingLevel[0].Z, xCasingLevel[0].OS, xCasingLevel[0].Z));
                KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-4", "-", Lp2.OS, mCH, Lp2.Z, Lp2.OS, Lp2.Z));

                // The whole casing line V4 is removed and re-added from the local list, so that
                // list must hold every point that should remain.
                KXCS.DeleteLine(System.Convert.ToInt32(xBuildDef.V4));

                // Removes indices 1 and 2 from the caller's list and appends the crossing and Lp2.
                // This needs at least three points, otherwise it throws into the catch. For
                // example, casing [A, B, C, D] is sent back as [A, D, crossing, Lp2].
                xCasingLevel.RemoveRange(1, 2);
                xCasingLevel.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V4), xBuildDef.xType, true, 1, "Rock-Toe-2", "-", xFirstInt.OS, mCH, xFirstInt.Z, xFirstInt.OS, xFirstInt.Z));
                xCasingLevel.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V4), xBuildDef.xType, true, 1, "Rock-Toe-4", "-", Lp2.OS, mCH, Lp2.Z, Lp2.OS, Lp2.Z));

                KXCS.AppendCSData(System.Convert.ToInt32(xBuildDef.V4), xCasingLevel, true);

                
                return true; 

            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Scans consecutive casing pairs in list order and stops at the first pair whose Z goes
        /// from at or below mRL to at or above it, interpolating the offset linearly. For example,
        /// (OS 0, Z 10) and (OS 4, Z 14) with mRL 12 give OS 0 + 2·4/4 = 2 at Z 12, and (4, 14) is
        /// returned as the next vertex. A strictly falling pair never matches, so the walking order
        /// decides which crossing is found. Returns false with all outputs zero when no pair
        /// qualifies.
        /// </summary>
        public static bool FindCasingIntPoint(List<KXPoint> xCasingLevel, out double xZ, out double xOS, out double xZNext, out double xOSNext)
        {
            xZ = 0; 
            xOS = 0;
            xZNext = 0;
            xOSNext = 0;
            try
            {
                for (int i = 1; i < xCasingLevel.Count; i++)
                {
                    if (xCasingLevel[i - 1].Z <= mRL && xCasingLevel[i].Z >= mRL)
                    {
                        xOS = xCasingLevel[i-1].OS + ((mRL - xCasingLevel[i-1].Z)*(xCasingLevel[i].OS - xCasingLevel[i-1].OS)/ (xCasingLevel[i].Z - xCasingLevel[i-1].Z));
                        xZ = mRL;
                        xOSNext = xCasingLevel[i].OS;
                        xZNext = xCasingLevel[i].Z;
                        return true;
                    }
                }
                return false;
            }
            catch(Exception e)
            {
                return false; 
            }
        }

        /// <summary>
        /// The original ground is intersected as a line strip sorted by offset. When no segment
        /// crosses, this returns false and leaves the default point.
        /// </summary>
        public static bool GetIntPointWithOGL(List<KXPoint> xOglPoints, KXPoint xPoint1, KXPoint xPoint2, out KXPoint xRetPoint)
        {
            xRetPoint = new KXPoint();
            try
            {
                // ToList makes a new list, so the caller's ground points keep their order. The
                // first crossing in increasing offset is the one returned.
                xOglPoints = xOglPoints.OrderBy(p => p.OS).ToList();
                double denominator, numerator1, numerator2;

                for (int j = 0; j < xOglPoints.Count - 1; j++)
                {
                    // This is the two-line intersection, where r is the position along xPoint1 to
                    // xPoint2 and s the position from ground point j+1 toward j. Parallel pairs
                    // give a zero denominator and are skipped.
                    denominator = ((xOglPoints[j].Z - xOglPoints[j + 1].Z) * (xPoint2.OS - xPoint1.OS)) - ((xOglPoints[j].OS - xOglPoints[j + 1].OS) * (xPoint2.Z - xPoint1.Z));
                    numerator1 = ((xOglPoints[j].OS - xOglPoints[j + 1].OS) * (xPoint1.Z - xOglPoints[j + 1].Z)) - ((xOglPoints[j].Z - xOglPoints[j + 1].Z) * (xPoint1.OS - xOglPoints[j + 1].OS));
                    numerator2 = ((xPoint2.OS - xPoint1.OS) * (xPoint1.Z - xOglPoints[j + 1].Z)) - ((xPoint2.Z - xPoint1.Z) * (xPoint1.OS - xOglPoints[j + 1].OS));

                    if (denominator != 0)
                    {
                        double r = numerator1 / denominator;
                        double s = numerator2 / denominator;

                        // Both r and s must lie in [0, 1] so the hit is inside the slope line and
                        // inside this ground segment. The point is rounded to four decimals.
                        if ((s >= 0 && s <= 1) && (r >= 0 && r <= 1))
                        {
                            xRetPoint.OS = Math.Round(xOglPoints[j + 1].OS + (s * (xOglPoints[j].OS - xOglPoints[j + 1].OS)), 4);
                            xRetPoint.Z = Math.Round(xOglPoints[j + 1].Z + (s * (xOglPoints[j].Z - xOglPoints[j + 1].Z)), 4);

                            return true;
                        }
                    }
                }
                return false;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same formula as GetIntPointWithOGL for the lines through xPoint1 to xPoint2 and
        /// xPoint4 to xPoint3, but with no range test, so it returns where the infinite lines meet.
        /// It fails only when the lines are parallel.
        /// </summary>
        public static bool GetInt4Points(KXPoint xPoint1, KXPoint xPoint2, KXPoint xPoint3, KXPoint xPoint4, out KXPoint xRetPoint)
        {
            xRetPoint = new KXPoint();
            try
            {
                double denominator, numerator1, numerator2;

                denominator = ((xPoint3.Z - xPoint4.Z) * (xPoint2.OS - xPoint1.OS)) - ((xPoint3.OS - xPoint4.OS) * (xPoint2.Z - xPoint1.Z));
                numerator1 = ((xPoint3.OS - xPoint4.OS) * (xPoint1.Z - xPoint4.Z)) - ((xPoint3.Z - xPoint4.Z) * (xPoint1.OS - xPoint4.OS));
                numerator2 = ((xPoint2.OS - xPoint1.OS) * (xPoint1.Z - xPoint4.Z)) - ((xPoint2.Z - xPoint1.Z) * (xPoint1.OS - xPoint4.OS));

                if (denominator == 0)
                {
                    return false;
                }

                double r = numerator1 / denominator;
                double s = numerator2 / denominator;

                xRetPoint.OS = Math.Round(xPoint4.OS + (s * (xPoint3.OS - xPoint4.OS)), 4);
                xRetPoint.Z = Math.Round(xPoint4.Z + (s * (xPoint3.Z - xPoint4.Z)), 4);

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Counts casing points strictly below mRL and returns 1 without reading V8 when there are
        /// fewer than two. Otherwise the first letter of V8, ignoring case, gives 2 for r, 3 for a,
        /// and 4 for d or anything else. An empty V8 makes Substring throw, which returns 0 and
        /// makes CreateRockToe fail.
        /// </summary>
        public static int CheckForRaiseBerm(KXBuildDef xBuidDef, List<KXPoint> xCasingLevel)
        {
            try
            {
                int i = 0;
                
                for (int j = 0; j < xCasingLevel.Count; j++)
                {
                    if (xCasingLevel[j].Z < mRL)
                    {
                        i++;
                    }
                }

                if(i < 2)
                {
                    // "It may not be required to Raise the Berm and Fill the Rockfill Toe to that RL 

                    return 1;
                }
                else
                {
                    if (xBuidDef.V8.ToLower().Substring(0,1) == "r")
                    {
                        //"The Berm Near the toe will be raised."
                        return 2;
                    }
                    else if (xBuidDef.V8.ToLower().Substring(0, 1) == "a")
                    {
                        // User is ok with being below the specified RL.
                        return 3;
                    }
                    else if (xBuidDef.V8.ToLower().Substring(0, 1) == "d")
                    {
                        return 4;
                    }
                }
                    
                return 4;
            }
            catch (Exception e)
            {
                return 0;
            }
        }     
        
        /// <summary>
        /// Derives mRL from the four V7 values. The available height is V6 minus the lowest casing
        /// Z and must be at least xE; it is then scaled by the percentage and clamped to [xC, xD].
        /// For example, V6 110, lowest Z 100, xB 0.5, xE 2, xC 1 and xD 4 give 10 ≥ 2, then 10·0.5
        /// = 5, clamped to 4, so mRL = 104.
        /// </summary>
        public static bool CalRL(List<KXPoint> xCasingLevel, KXBuildDef xBuidDef, double[] xStrArr)
        {
            try
            {
                double xMinZ = 0;
                double xRetZ = 0;
                double xB = 0;
                double xC = 0;
                double xD = 0;
                double xE = 0;

                xB = xStrArr[0];
                // Values of 1 or more are taken as percent already, so 0.5 and 50 both mean half.
                if (xB < 1)
                {
                    xB = xB * 100;
                }
                if(xD < xC)
                {
                    return false;
                }
                xC = xStrArr[1];
                xD = xStrArr[2];
                xE = xStrArr[3];


                if (xCasingLevel.Count == 0) return false;
                xMinZ = xCasingLevel[0].Z;
                for (int i = 1; i < xCasingLevel.Count; i++)
                {
                    if (xMinZ > xCasingLevel[i].Z)
                    {
                        xMinZ = xCasingLevel[i].Z;
                    }
                }

                // Here V6 is resolved through GetParametervalue, as it is earlier.
                xRetZ = KXEngine.GetParametervalue(xBuidDef.V6) - xMinZ;

                if (xRetZ < xE)
                {
                    return false;
                }

                // xB is now in percent, so dividing by 100 turns it back into a factor.
                xRetZ = (xRetZ * (xB / 100));

                if (xRetZ < xC)
                {
                    xRetZ = xC;
                }
                // The upper clamp is applied last, so when xC exceeds xD the result is xD.
                if (xRetZ > xD)
                {
                    xRetZ = xD;
                }

                mRL = xMinZ + xRetZ;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the points sorted by ascending offset, dropping each point within 0.0001 of the
        /// last kept offset. For example, 1.00000, 1.00005 and 1.2 leave 1.00000 and 1.2. Fewer
        /// than two points, or any exception, give an empty list.
        /// </summary>
        public static List<KXPoint> RemoveDuplicateOS(List<KXPoint> xPoints)
        {
            List<KXPoint> retPoints = xPoints;
            try
            {
                if (retPoints.Count < 2)
                {
                    return new List<KXPoint>();
                }
                // ToList gives a new list, so the removals below do not touch the caller's list.
                retPoints = retPoints.OrderBy(p => p.OS).ToList();
                double preOS = retPoints[0].OS;

                for (int i = 1; i < retPoints.Count; i++)
                {
                    if ((retPoints[i].OS - preOS) < 0.0001)
                    {
                        retPoints.RemoveAt(i);
                        // Stepping back re-tests the element that moved into slot i.
                        i--;
                    }
                    else
                    {
                        preOS = retPoints[i].OS;
                    }
                }

                return retPoints;
            }
            catch (Exception ex)
            {
                return new List<KXPoint>();
            }
        }

        /// <summary>
        /// Cuts the berm. The toe slope from the crossing goes to the ground as in the other
        /// builders, and the casing segment through the crossing is also extended to the ground.
        /// Three points go on line V2, three points of casing line V4 are deleted by sequence
        /// number, and the extension's ground hit is added to V4.
        /// </summary>
        public static bool CreateRockToeDelBerm(List<KXPoint> xCasingLevel, List<KXPoint> xOglLevel, KXBuildDef xBuildDef)
        {
            try
            {
                KXPoint xFirstInt = new KXPoint();
                double z = 0, os = 0, z1 = 0, os1 = 0;


                
                KXPoint Lp1 = new KXPoint();
                KXPoint Lp2 = new KXPoint();
                KXPoint Intpoint = new KXPoint();


                // Both lines are sorted before any sequence numbers are read and again after the
                // deletions.
                KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V2), true, false);
                KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V4), true, false);


                if (xBuildDef.V3 == "Right")
                {
                    if (!FindCasingIntPoint(xCasingLevel, out z, out os, out z1, out os1))
                    {
                        return false;
                    }

                    double m1 = (z - z1)/(os - os1);
                    

                    KXPoint xp2 = new KXPoint();

                    // Draw Drain OGL before the line is Cut
                    xFirstInt.Z = z;
                    xFirstInt.OS = os;

                    Lp1.OS = xFirstInt.OS - 100;
                    Lp1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp1, xFirstInt, out Intpoint))
                    {
                        return false;
                    }
                    Lp2.OS = xFirstInt.OS + 100;
                    Lp2.Z = xFirstInt.Z + (m1 * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp2, xFirstInt, out xp2))
                    {
                        return false;
                    }

                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-1", "-", Intpoint.OS, mCH, Intpoint.Z, Intpoint.OS, Intpoint.Z));
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-2", "-", xFirstInt.OS, mCH, xFirstInt.Z, xFirstInt.OS, xFirstInt.Z));
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-3", "-", xp2.OS, mCH, xp2.Z, xp2.OS, xp2.Z));

                    int n = 0;
                    // n is the highest sequence number on V4, or 0 when the line has no points.
                    // Numbers n, n-1 and n-2 are deleted.
                    List<KXPoint> xTemp = KXCS.CS.mPoints.FindAll(p => p.LvNo == System.Convert.ToInt32(xBuildDef.V4)).ToList();
                    if(xTemp.Count > 0)
                    {
                        n = xTemp.Select(p => p.SeqNo).Max();
                    }
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n);
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n-1);
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n-2);

                    KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V2), true, false);
                    KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V4), true, false);

                    // The extension's ground hit is added to casing line V4 after the re-sort.
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V4), xBuildDef.xType, true, 1, "Rock-Toe-4", "-", xp2.OS, mCH, xp2.Z, xp2.OS, xp2.Z));
                }
                else
                {
                    if (!FindCasingIntPoint(xCasingLevel, out z, out os, out z1, out os1))
                    {
                        return false;
                    }

                    double m1 = (z - z1) / (os - os1);


                    KXPoint xp2 = new KXPoint();

                    // Draw Drain OGL before the line is Cut
                    xFirstInt.Z = z;
                    xFirstInt.OS = os;

                    // This mirrors the Right branch: the toe slope runs toward larger offset and
                    // the casing extension toward smaller offset, still along slope m1.
                    Lp1.OS = xFirstInt.OS + 100;
                    Lp1.Z = xFirstInt.Z - (KXEngine.GetParametervalue(xBuildDef.V9) * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp1, xFirstInt, out Intpoint))
                    {
                        return false;
                    }
                    Lp2.OS = xFirstInt.OS - 100;
                    Lp2.Z = xFirstInt.Z - (m1 * 100);
                    if (!GetIntPointWithOGL(xOglLevel, Lp2, xFirstInt, out xp2))
                    {
                        return false;
                    }

                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-1", "-", Intpoint.OS, mCH, Intpoint.Z, Intpoint.OS, Intpoint.Z));
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-2", "-", xFirstInt.OS, mCH, xFirstInt.Z, xFirstInt.OS, xFirstInt.Z));
                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V2), xBuildDef.xType, true, 1, "Rock-Toe-3", "-", xp2.OS, mCH, xp2.Z, xp2.OS, xp2.Z));

                    // Here n is the lowest sequence number on V4, and n, n+1 and n+2 are deleted.
                    // Min on an empty set throws, which returns false after the three V2 points
                    // were added.
                    int n = (KXCS.CS.mPoints.FindAll(p => p.LvNo == System.Convert.ToInt32(xBuildDef.V4)).ToList()).Select(p => p.SeqNo).Min();
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n);
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n+1);
                    KXCS.DeleteByLineNoAndSeqNo(System.Convert.ToInt32(xBuildDef.V4), n+2);
                    
                    KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V2), true, false);
                    KXCS.SortLR(System.Convert.ToInt32(xBuildDef.V4), true, false);

                    KXCS.CS.mPoints.Add(new KXPoint(System.Convert.ToInt32(xBuildDef.V4), xBuildDef.xType, true, 1, "Rock-Toe-4", "-", xp2.OS, mCH, xp2.Z, xp2.OS, xp2.Z));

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
