// Stand-in: the core of the CAD component is not in the commit; this plain point keeps the members its callers use.
using System;

namespace MiviTro.Geometry
{
    /// <summary>
    /// A point (or vector) in 3D space.
    /// </summary>
    [Serializable]
    public partial class gPoint : ICloneable
    {
        public double x, y, z;

        public gPoint() { }
        public gPoint(double x, double y) { this.x = x; this.y = y; }
        public gPoint(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public gPoint(gPoint pt) { if (pt != null) { x = pt.x; y = pt.y; z = pt.z; } }

        public object Clone() { return new gPoint(x, y, z); }
        public void CopyFrom(gPoint pt) { x = pt.x; y = pt.y; z = pt.z; }
        public void SetValue(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

        public static gPoint operator +(gPoint a, gPoint b) { return new gPoint(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static gPoint operator -(gPoint a, gPoint b) { return new gPoint(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static gPoint operator *(gPoint a, double s) { return new gPoint(a.x * s, a.y * s, a.z * s); }
        public static gPoint operator /(gPoint a, double s) { return new gPoint(a.x / s, a.y / s, a.z / s); }

        public double Distance2D(gPoint p) { return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y)); }
        public double Distance3D(gPoint p) { return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y) + (p.z - z) * (p.z - z)); }
        /// <summary>Angle in radians of the direction from this point to p, in the XY plane.</summary>
        public double GetAngle(gPoint p) { return Globals.FixAngle(Math.Atan2(p.y - y, p.x - x)); }
        public bool AreEqual(gPoint p) { return AreEqual(p, Globals.DefaultPointEquality); }
        public bool AreEqual(gPoint p, double equality)
        {
            return p != null && Math.Abs(p.x - x) <= equality && Math.Abs(p.y - y) <= equality && Math.Abs(p.z - z) <= equality;
        }

        /// <summary>The point at distance dist from pt, in the direction angle (radians) of the XY plane.</summary>
        public static gPoint Polar(gPoint pt, double angle, double dist)
        {
            return new gPoint(pt.x + dist * Math.Cos(angle), pt.y + dist * Math.Sin(angle), pt.z);
        }
        public gPoint Polar(double angle, double dist) { return Polar(this, angle, dist); }
        public static gPoint MidPoint(gPoint a, gPoint b) { return new gPoint((a.x + b.x) / 2, (a.y + b.y) / 2, (a.z + b.z) / 2); }

        public override string ToString() { return x.ToString("R") + "," + y.ToString("R") + "," + z.ToString("R"); }
    }
}
