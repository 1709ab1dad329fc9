/*
 * Checks and corrects the order of a list of KXPoint values around the origin, using OS as x and Z
 * as y. CheckForDirection walks consecutive point pairs, gives each point a quadrant or axis code
 * through xGetQuadrant and a slope, and asks EvaluateSlopes whether the step is accepted; one
 * rejected step fails the whole list. EnsureDirection runs that check and, if it fails, reverses
 * the list in place with ReverseDirection (which reorders by SeqNo and renumbers) and checks once
 * more. IsLoopClosed compares the first and last points by SeqNo, and the checking methods turn
 * any exception into false.
 */
using DrareRel;
using Newtonsoft.Json;


using System.Net.NetworkInformation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Management;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
namespace DaldaDex
{
    public static partial class KXEngine
    {
        /// <summary>
        /// Decides from two quadrant codes and slopes whether moving from the first point to the
        /// second turns from positive x toward positive y (angle about the centre increasing) by
        /// less than a half turn. The codes are those of xGetQuadrant.
        /// </summary>
        private static bool EvaluateSlopes(double SL1, double SL2, double Q1, double Q2)
        {

            try
            {
                // Code 0 means the point rounded onto the centre, which has no angle, so the step
                // is accepted.
                if (Q1 == 0 || Q2 == 0) return true; //in case one of the points are sama as Centre
                if (Q1 == 1)
                {
                    if (Q2 == 1)
                    {
                        // Both points are in quadrant 1, where slope rises with angle: (2,1) with
                        // slope 0.5 to (1,1) with slope 1 passes, the reverse fails, and equal
                        // slopes (same ray) fail.
                        if ((SL1 < SL2) && ((SL1 == 0) || (SL2 == 9.99999999E8))) return true;
                        if (SL1 >= SL2) return false;
                        if (SL1 < SL2) return true;
                    }
                    else if (Q2 == 2) return true;
                    else if (Q2 == 3)
                    {
                        // Opposite quadrants pass when the second slope is smaller: (1,1) at 45°
                        // with slope 1 to (-2,-1) at about 207° with slope 0.5 is a turn of under
                        // 180°, so it passes.
                        if (SL2 < SL1 && ((SL2 == 0) || (SL1 == 9.99999999E8))) return true;
                        if (SL2 >= SL1) return false;
                        if (SL2 < SL1) return true;
                    }
                    else if (Q2 == 4) return false;
                    else if (Q2 == 5) return true;
                    else if (Q2 == 6) return true;
                    else if (Q2 == 7) return false;
                    else if (Q2 == 8) return false;
                }
                else if (Q1 == 2)
                {
                    if (Q2 == 1) return false;
                    else if (Q2 == 2)
                    {
                        // In quadrant 2 the slopes are negative and rise toward 0 as the angle
                        // grows: (-1,1) with slope -1 to (-2,1) with slope -0.5 passes, and equal
                        // slopes fail.
                        if ((SL2 < SL1) && ((SL2 == 0) || (SL1 == 9.99999999E8))) return false;
                        if (SL2 <= SL1) return false;
                        if (SL2 > SL1) return true;
                    }
                    else if (Q2 == 3) return true;
                    else if (Q2 == 4)
                    {
                        // From quadrant 2 to quadrant 4: (-1,1) with slope -1 at 135° to (1,-2)
                        // with slope -2 at about 297° is a 162° turn, and -1 > -2 passes.
                        if (SL1 < SL2 && ((SL1 == 0) || (SL2 == 9.99999999E8))) return false;
                        if (SL1 <= SL2) return false;
                        if (SL1 > SL2) return true;
                    }
                    else if (Q2 == 5) return false;
                    else if (Q2 == 6) return true;
                    else if (Q2 == 7) return true;
                    else if (Q2 == 8) return false;
                }
                else if (Q1 == 3)
                {
                    if (Q2 == 1)
                    {
                        if (SL2 < SL1 && ((SL2 == 0) || (SL1 == 9.99999999E8))) return true;
                        if (SL2 >= SL1) return false;
                        if (SL2 < SL1) return true;
                    }
                    else if (Q2 == 2) return false;
                    else if (Q2 == 3)
                    {
                        if (SL1 < SL2 && ((SL1 == 0) || (SL2 == 9.99999999E8))) return true;
                        if (SL1 >= SL2) return false;
                        if (SL1 < SL2) return true;
                    }
                    else if (Q2 == 4) return true;
                    else if (Q2 == 5) return false;
                    else if (Q2 == 6) return false;
                    else if (Q2 == 7) return true;
                    else if (Q2 == 8) return true;
                }
                else if (Q1 == 4)
                {
                    if (Q2 == 1) return true;
                    else if (Q2 == 2)
                    {
                        if (SL1 < SL2 && ((SL1 == 0) || (SL2 == 9.99999999E8))) return false;
                        if (SL1 <= SL2) return false;
                        if (SL1 > SL2) return true;
                    }
                    else if (Q2 == 3) return false;
                    else if (Q2 == 4)
                    {
                        if (SL2 < SL1 && ((SL2 == 0) || (SL1 == 9.99999999E8))) return false;
                        if (SL2 <= SL1) return false;
                        if (SL2 > SL1) return true;
                    }
                    else if (Q2 == 5) return true;
                    else if (Q2 == 6) return false;
                    else if (Q2 == 7) return false;
                    else if (Q2 == 8) return true;
                }
                else if (Q1 == 5)
                {
                    // On the positive y axis (code 5), quadrants 2 and 3, the axes coded 6 and 7,
                    // and 5 itself pass. Quadrants 1 and 4 and the positive x axis (code 8) fail.
                    if (Q2 == 1) return false;
                    else if (Q2 == 2) return true;
                    else if (Q2 == 3) return true;
                    else if (Q2 == 4) return false;
                    else if (Q2 == 5) return true;
                    else if (Q2 == 6) return true;
                    else if (Q2 == 7) return true;
                    else if (Q2 == 8) return false;
                }
                else if (Q1 == 6)
                {
                    if (Q2 == 1) return false;
                    else if (Q2 == 2) return false;
                    else if (Q2 == 3) return true;
                    else if (Q2 == 4) return true;
                    else if (Q2 == 5) return false;
                    else if (Q2 == 6) return true;
                    else if (Q2 == 7) return true;
                    else if (Q2 == 8) return true;
                }
                else if (Q1 == 7)
                {
                    if (Q2 == 1) return true;
                    else if (Q2 == 2) return false;
                    else if (Q2 == 3) return false;
                    else if (Q2 == 4) return true;
                    else if (Q2 == 5) return true;
                    else if (Q2 == 6) return false;
                    else if (Q2 == 7) return true;
                    else if (Q2 == 8) return true;
                }
                else if (Q1 == 8)
                {
                    if (Q2 == 1) return true;
                    else if (Q2 == 2) return true;
                    else if (Q2 == 3) return false;
                    else if (Q2 == 4) return false;
                    else if (Q2 == 5) return true;
                    else if (Q2 == 6) return true;
                    else if (Q2 == 7) return false;
                    else if (Q2 == 8) return true;
                }
                // Code pairs not matched by any branch above are accepted.
                return true;
                }
                catch
                {
                    // Any exception is reported as a rejected step.
                    return false;
                }

            }

            /// <summary>
            /// Gives 1 to 4 for the open quadrants counterclockwise from positive x and y, 5 to 8
            /// for the positive y, negative x, negative y and positive x half-axes, and 0 for the
            /// centre. x and Y are offsets from the centre, already subtracted by
            /// CheckForDirection.
            /// </summary>
            private static double xGetQuadrant(double xCX, double xCY, double x, double Y)
            {
                double QinteheN = 0d;

                if (x > 0d && Y > 0d)
                {
                    QinteheN = 1d;
                }
                else if (x < 0d && Y > 0d)
                {
                    QinteheN = 2d;
                }
                else if (x < 0d && Y < 0d)
                {
                    QinteheN = 3d;
                }
                else if (x > 0d && Y < 0d)
                {
                    QinteheN = 4d;
                }
                else if (x == 0d && Y == 0d)
                {
                    QinteheN = 0d;
                }
                else if (x == 0d && Y > 0d)
                {
                    QinteheN = 5d;
                }
                else if (Y == 0d && x < 0d)
                {
                    QinteheN = 6d;
                }
                else if (x == 0d && Y < 0d)
                {
                    QinteheN = 7d;
                }
                else if (Y == 0d && x > 0d)
                {
                    QinteheN = 8d;
                }

                return QinteheN;
            }

        /// <summary>
        /// Returns true if the list passes CheckForDirection as given or after one reversal. The
        /// reversal changes the caller's list and SeqNo values even when the second check also
        /// fails.
        /// </summary>
        public static bool EnsureDirection( List<KXPoint> rs)
        {
            try
            {
                if (rs.Count==0)
                {
                    return false;
                }
                if (CheckForDirection(rs)==true)
                {
                    return true;
                }
                // Reorders by SeqNo in place, so the second check sees the reversed order.
                ReverseDirection(rs);
                if (rs.Count==0)
                {
                    return false;
                }
                // Can still be false, for example when the points wander back and forth in angle
                // and neither order passes.
                return CheckForDirection(rs);
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Treats the points as a closed loop when, ordered by SeqNo, the first and last share
        /// exactly the same OS and Z. Sorting makes a new list, so the caller's list keeps its
        /// order.
        /// </summary>
        private static bool IsLoopClosed(List<KXPoint> rs)
        {
            try
            {

                rs = rs.OrderBy(p => p.SeqNo).ToList();


                // With fewer than three points there is no loop to close.
                if (rs.Count < 3)
                {
                    return false;
                }

                double fOS = rs[0].OS;
                double fOE = rs[0].Z;

                // After reversing, index 0 holds the point with the highest SeqNo.
                rs.Reverse();

                double lOS = rs[0].OS;
                double lOE = rs[0].Z;

                // Exact double comparison, so a last point off by any rounding amount makes the
                // loop count as open.
                if (lOS == fOS && lOE == fOE) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        private static bool CheckForDirectionIfClosedLoop(double LvNo)
        {
            try
            {
                List<KXPoint> rs = new List<KXPoint>();

                // IsLoopClosed returns false for fewer than three points, which ends this check
                // before EnsureDirection runs.
                if (IsLoopClosed(rs) == false)
                {
                    return false;
                }

                return EnsureDirection(rs);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reverses by SeqNo order, not list position, then renumbers from 0. Points A, B, C with
        /// SeqNo 0, 1, 2 become C, B, A with SeqNo 0, 1, 2. KXPoint must be a class for the SeqNo
        /// write to compile, so the renumbering is seen through every reference to these points.
        /// </summary>
        public static void ReverseDirection(List<KXPoint> rs)
        {
            if (rs.Count == 0)
            {
                return;
            }
            List<KXPoint> reversed = rs.OrderByDescending(p => p.SeqNo).ToList();
            // Clearing and refilling keeps the same list instance, so the caller sees the new
            // order.
            rs.Clear();
            rs.AddRange(reversed);
            for (int i = 0; i < rs.Count; i++)
            {
                rs[i].SeqNo = i;
            }
        }
        /// <summary>
        /// Checks the points in list order, not SeqNo order. An empty list fails, and a single
        /// point passes because the loop never runs. Example: (1,0), (0,1), (-1,0) gives the code
        /// steps 8 to 5 and 5 to 6, which both pass. In the reverse order, 6 to 5 fails.
        /// </summary>
        public static bool CheckForDirection(List<KXPoint> rs)
        {
            try
            {
                // The centre is fixed at the origin.
                double xCX = 0;
                double xCY = 0;

                double Sl1;
                double Sl2;
                double Q1;
                double Q2;

                if (rs.Count==0)
                {
                    return false;
                }

                double ppX;
                double ppY;


                // Rounding to four decimals makes tiny offsets such as 0.00004 count as 0, so such
                // points fall on an axis or the centre.
                ppX = System.Math.Round(rs[0].OS - xCX, 4);
                ppY = System.Math.Round(rs[0].Z - xCY, 4);
                for (int i = 1; i <= rs.Count - 1; i++)
                {
                    var prev1X = ppX;
                    var prev1Y = ppY;
                    ppX = System.Math.Round(rs[i].OS - xCX, 4);
                    ppY = System.Math.Round(rs[i].Z - xCY, 4);
                    if (prev1X == 0d)
                    {
                        // Used as the slope when x is 0, in place of dividing by zero.
                        Sl1 = 9.99999999E8d;
                    }
                    else
                    {
                        Sl1 = prev1Y / prev1X;
                    }
                    if (ppX == 0d)
                    {
                        Sl2 = 9.99999999E8d;
                    }
                    else
                    {
                        Sl2 = ppY / ppX;
                    }
                    Q1 = xGetQuadrant(xCX, xCY, prev1X, prev1Y);
                    Q2 = xGetQuadrant(xCX, xCY, ppX, ppY);
                    // One rejected step rejects the whole list.
                    if (EvaluateSlopes(Sl1, Sl2, Q1, Q2) == false)
                    {
                        return false;

                    }

                }

                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
