/*
 * Builds a stepped bench line beneath an existing section line at the given xCH and stores it as
 * points of an output line. CreateBenchingLayers reads two offsets and a step height, then keeps
 * the source points that lie between those offsets. From the inner end it walks down in steps:
 * each drop equals the step height, and each tread runs horizontally until GetIntBetPLineAndLine
 * finds where it meets the source line. The collected points are sorted by offset and appended to
 * the shared section point list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    class KXBuildBenchLayers
    {
        /// <summary>
        /// Static working state, reset at the start of each CreateBenchingLayers call.
        /// </summary>
        private static List<DrareRel.KXPoint> mTempNewBenchLv;
        private static List<DrareRel.KXPoint> mTempExLv = new List<DrareRel.KXPoint>();
        private static int mTypeNo = 0;

        private static DrareRel.KXPoint mPInner;
        private static DrareRel.KXPoint mPOuter;

        /// <summary>
        /// Returns false when either end cannot be placed on the source line, when the inner end is
        /// lower than the outer end, or on any exception; returns true with nothing added when
        /// trimming leaves no source points.
        /// </summary>
        public static bool CreateBenchingLayers(double xCH, DrareRel.KXBuildDef xBD)
        {
            try
            {
                double xEdDist = 0;
                double xStDist = 0;

                mTempNewBenchLv = new List<DrareRel.KXPoint>();
                mPInner = new DrareRel.KXPoint();
                mPOuter = new DrareRel.KXPoint();
                double xPW1 = KXEngine.GetParametervalue(xBD.V5);
                double xPW2 = KXEngine.GetParametervalue(xBD.V6);
                double xRl = KXEngine.GetParametervalue(xBD.V7);
                // xSign sets the tread direction, +1 toward larger offsets when PW1 is the
                // smaller; xStDist always holds the larger offset and xEdDist the smaller.
                short xSign = 1;
                if (xPW1 > xPW2)
                {
                    xSign = -1;
                    xStDist = xPW1;
                    xEdDist = xPW2;
                }
                else
                {
                    xSign = 1;
                    xStDist = xPW2;
                    xEdDist = xPW1;
                }
                mTypeNo = xBD.xType;
                KXCS.GetPointsForLineNo1(Convert.ToInt32(xBD.V3), out mTempExLv);
                // The output line is cleared before any check, so an early return leaves it empty.
                KXCS.DeleteLine(Convert.ToInt32(xBD.V4));
                mTempExLv = (mTempExLv.OrderBy(p => p.OS)).ToList();

                double xPInnerOS = Math.Round(xPW1, 3), xPOuterOS = Math.Round(xPW2,3);

                if (!KXCS.GetPointOnLevelForOS(Convert.ToInt32(xBD.V3), xCH, xPInnerOS, out mPInner, true))
                {
                    return false;
                }
                if (!KXCS.GetPointOnLevelForOS(Convert.ToInt32(xBD.V3), xCH, xPOuterOS, out mPOuter, true))
                {
                    return false;
                }


                // With the list ascending, points below the smaller offset are dropped from the
                // front until one lies inside; after Reverse the same loop drops points beyond the
                // larger offset.
                for (int i = 0; i < mTempExLv.Count; i++)
                {
                    if (mTempExLv[i].OS < xEdDist)
                    {
                        mTempExLv.RemoveAt(i);
                        i--;
                        if (mTempExLv.Count == 0)
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                mTempExLv.Reverse();
                for (int i = 0; i < mTempExLv.Count; i++)
                {
                    if (mTempExLv[i].OS > xStDist)
                    {
                        mTempExLv.RemoveAt(i);
                        i--;
                        if (mTempExLv.Count == 0)
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                mTempExLv.Add(mPInner);
                mTempExLv.Add(mPOuter);
                mTempExLv = (mTempExLv.OrderBy(p => p.OS)).ToList();
                if (mPInner.Z < mPOuter.Z)
                {
                    return false;
                }

                double xCurrX, xCurrY;
                xCurrX = mPInner.OS;
                xCurrY = mPInner.Z;

                mTempNewBenchLv.Add(new DrareRel.KXPoint(0, 0, true, 0, "0", "", xCurrX, xCH, xCurrY, xCurrX, xCurrY));
                // Example: inner Z 10, outer Z 4 and step 2 give treads at Z 8 and 6; Z 4 fails
                // the strict test, and the last drop to the outer end is added after the loop.
                double xDesY = mPInner.Z - xRl;
                while (xDesY > mPOuter.Z)
                {
                    DrareRel.KXPoint xRPoint = new DrareRel.KXPoint();
                    // The 0.001 shift keeps each riser slightly off vertical, so its foot has its
                    // own offset and keeps its place next to the tread end when the list is sorted
                    // by offset.
                    DrareRel.KXPoint xPoint1 = new DrareRel.KXPoint(0, 0, true, 0, "0", "", xCurrX + (0.001 * xSign), xCH, xDesY, xCurrX + (0.001 * xSign), xDesY);
                    mTempNewBenchLv.Add(xPoint1);
                    // Far end of the tread ray: 999 units away in the step direction, at the same
                    // height.
                    DrareRel.KXPoint xPoint2 = new DrareRel.KXPoint(xCH, xCurrX + (999 * xSign), xDesY);

                    if (xSign > 0)
                    {
                        if (!GetIntBetPLineAndLine(mTempExLv, xPoint1, xPoint2, xRPoint))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // For the negative direction the list is walked from larger offsets down
                        // and the ray ends are swapped, so the first crossing found is the nearest
                        // one past the current point.
                        if (!GetIntBetPLineAndLine(Enumerable.Reverse(mTempExLv).ToList(), xPoint2, xPoint1, xRPoint))
                        {
                            break;
                        }
                    }
                    mTempNewBenchLv.Add(xRPoint);
                    xCurrX = Math.Round(xRPoint.OS,3);
                    xDesY = xDesY - xRl;
                }
                mTempNewBenchLv.Add(new DrareRel.KXPoint(0, 0, true, 0, "0", "", xCurrX + (0.001 * xSign), xCH, mPOuter.Z, xCurrX + (0.001 * xSign), mPOuter.Z));
                mTempNewBenchLv.Add(mPOuter);
                mTempNewBenchLv = (mTempNewBenchLv.OrderBy(p => p.OS)).ToList();
                for (int i = 0; i < mTempNewBenchLv.Count; i++)
                {
                    KXCS.CS.mPoints.Add(new DrareRel.KXPoint(Convert.ToInt32(xBD.V4), mTypeNo, true, i, "0", "", mTempNewBenchLv[i].OS, xCH, mTempNewBenchLv[i].Z, mTempNewBenchLv[i].OS, mTempNewBenchLv[i].Z));
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Intersects each polyline segment with PLE–PRE in parametric form: cUB places the point
        /// from PLine[i] toward PLine[i-1], cUA places it along PLE–PRE, and both must lie within
        /// [0,1]. Near-parallel pairs, with a denominator under 1e-11, are skipped. The first
        /// crossing in list order goes into the caller's IntPoint, with the offset rounded to 3
        /// decimals.
        /// </summary>
        private static bool GetIntBetPLineAndLine(List<DrareRel.KXPoint> PLine,
            DrareRel.KXPoint PLE, DrareRel.KXPoint PRE, DrareRel.KXPoint IntPoint)
        {
            try
            {
                for (int i = 1; i < PLine.Count; i++)
                {
                    double bunbo, uA, uB;
                    bunbo = (PLine[i - 1].Z - PLine[i].Z) * (PRE.OS - PLE.OS) - (PLine[i - 1].OS - PLine[i].OS) * (PRE.Z - PLE.Z);

                    uA = (PLine[i - 1].OS - PLine[i].OS) * (PLE.Z - PLine[i].Z) - (PLine[i - 1].Z - PLine[i].Z) * (PLE.OS - PLine[i].OS);

                    uB = (PRE.OS - PLE.OS) * (PLE.Z - PLine[i].Z) - (PRE.Z - PLE.Z) * (PLE.OS - PLine[i].OS);

                    if (Math.Abs(bunbo) > 0.00000000001)
                    {
                        double cUA, cUB, cIX, cIY;
                        cUA = uA / bunbo;
                        cUB = uB / bunbo;

                        if (cUB >= 0 && cUB <= 1 && cUA >= 0 && cUA <= 1)
                        {
                            cIX = PLine[i].OS + (cUB * (PLine[i - 1].OS - PLine[i].OS));
                            cIY = PLine[i].Z + (cUB * (PLine[i - 1].Z - PLine[i].Z));
                            IntPoint.OS = Math.Round(cIX, 3);
                            IntPoint.Z = cIY;
                            return true;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
