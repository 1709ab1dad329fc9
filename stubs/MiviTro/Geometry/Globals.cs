// Stand-in: the core of the CAD component is not in the commit; plain helpers for angles and tolerances.
using System;

namespace MiviTro.Geometry
{
    public static partial class Globals
    {
        public const double VD_TWOPI = Math.PI * 2.0;
        public static double DefaultPointEquality = 1e-9;
        public static double DefaultLinearEquality = 1e-9;
        public static double DefaultAngularEquality = 1e-9;
        public static double DefaultScaleEquality = 1e-9;
        public static double DefaultAreaEquality = 1e-9;
        public static double DefaultVectorEquality = 1e-9;
        public static double DefaultTextSizeEquality = 1e-9;
        public static double DefaultBulgeEquality = 1e-9;

        public static bool AreEqual(double a, double b, double equality) { return Math.Abs(a - b) <= equality; }
        public static bool AreEqualLength(double a, double b) { return AreEqual(a, b, DefaultLinearEquality); }
        public static bool AreEqualAngle(double a, double b) { return AreEqual(a, b, DefaultAngularEquality); }
        public static bool AreEqualScale(double a, double b) { return AreEqual(a, b, DefaultScaleEquality); }
        public static double DegreesToRadians(double deg) { return deg * Math.PI / 180.0; }
        public static double RadiansToDegrees(double rad) { return rad * 180.0 / Math.PI; }
        /// <summary>Brings an angle in radians into [0, 2PI).</summary>
        public static double FixAngle(double angle)
        {
            angle %= VD_TWOPI;
            if (angle < 0) angle += VD_TWOPI;
            return angle;
        }
    }
}
