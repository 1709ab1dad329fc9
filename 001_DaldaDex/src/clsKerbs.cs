/*
 * Computes the geometry for rounding a corner with an arc of given radius: the tangent point on
 * each leg and the arc centre, using plain vector arithmetic on PointF.
 */
using DrareRel;
using DaldaDex;
using System;
using System.Drawing;
using static System.Net.Mime.MediaTypeNames;
using Image = System.Drawing.Image;

namespace DaldaDex
{
    internal class clsKerbs
    {
        /// <summary>
        /// die is half the angle between the legs; each tangent point lies xRadius/|tan(die)| from
        /// P along its leg. The centre lies √(segment² + xRadius²) from P along the bisector. For
        /// example, a right angle with radius 1 gives segment 1 and centre distance √2. Returns
        /// false when either leg is shorter than segment.
        /// </summary>
        private bool FilletCalc(PointF P, PointF p1, PointF p2, float xRadius, out PointF p11, out PointF p22, out PointF pC)
        {
            p11 = new PointF();
            p22 = new PointF();
            pC = new PointF();

            double dx1 = P.X - p1.X;
            double dy1 = P.Y - p1.Y;
            double dx2 = P.X - p2.X;
            double dy2 = P.Y - p2.Y;
            double die = (Math.Atan2(dy1, dx1) - Math.Atan2(dy2, dx2)) / 2;
            double segment = xRadius / Math.Abs(Math.Tan(die));
            double legLength1 = GetLength(dx1, dy1);
            double legLength2 = GetLength(dx2, dy2);
            if (legLength1 < segment)
                return false;
            if (legLength2 < segment)
                return false;

            p11 = GetProportionPoint(P, segment, legLength1, dx1, dy1);
            p22 = GetProportionPoint(P, segment, legLength2, dx2, dy2);
            double C_dx = P.X * 2 - p11.X - p22.X;
            double C_dy = P.Y * 2 - p11.Y - p22.Y;
            double C_length = GetLength(C_dx, C_dy);
            double CSegment = GetLength(segment, xRadius);
            pC = GetProportionPoint(P, CSegment, C_length, C_dx, C_dy);
            return true;
        }
        private double GetLength(double dx, double dy)
        {
            return Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// Moves from point against (dx, dy) by segment, taken as a fraction of length.
        /// </summary>
        private PointF GetProportionPoint(PointF point, double segment, double length, double dx, double dy)
        {
            try
            {
                double factor = segment / length;
                return new PointF((float)(point.X - dx * factor), (float)(point.Y - dy * factor));
            }
            catch
            {
                return new PointF();
            }
        }
    }
}
