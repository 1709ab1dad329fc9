// Stand-in: the core of the CAD component is not in the commit. More of its geometry that the
// slice calls: box sides, matrix set-ups (the object coordinate system from an extrusion vector, a
// look-at view), unit text, and the small list helpers.
using System;
using System.Globalization;

namespace MiviTro.Geometry
{
    public partial class Box
    {
        public double Left { get { return Min.x; } }
        public double Right { get { return Max.x; } }
        public double Bottom { get { return Min.y; } }
        public double Top { get { return Max.y; } }
        public double ZMin { get { return Min.z; } }
        public double Thickness { get { return IsEmpty ? 0 : Max.z - Min.z; } }
        /// <summary>True once the box was computed (an empty box counts as not computed).</summary>
        public bool IsCalculated { get { return !IsEmpty; } }
        public void CopyFrom(Box b) { Empty(); AddBox(b); }
        /// <summary>True when the box has points and no negative size.</summary>
        public bool IsNormal { get { return !IsEmpty && Max.x >= Min.x && Max.y >= Min.y && Max.z >= Min.z; } }
        /// <summary>True when the box belongs to a figure drawn facing the view (none in this stand-in).</summary>
        public bool AlignToView { get; set; }
        /// <summary>Grows the box by d in z (the thickness of a figure).</summary>
        public void ExpandBy(double d) { if (IsEmpty || d == 0) return; if (d > 0) Max = new gPoint(Max.x, Max.y, Max.z + d); else Min = new gPoint(Min.x, Min.y, Min.z + d); }
        /// <summary>The box of the eight corners transformed by the matrix.</summary>
        public void TransformBy(Matrix m)
        {
            if (IsEmpty || m == null) return;
            gPoint a = Min, b = Max;
            Empty();
            for (int i = 0; i < 8; i++) AddPoint(m.Transform(new gPoint((i & 1) == 0 ? a.x : b.x, (i & 2) == 0 ? a.y : b.y, (i & 4) == 0 ? a.z : b.z)));
        }
        /// <summary>The four corners at the lowest z.</summary>
        public gPoints TogPoints() { return new gPoints { Min, LowerRight, new gPoint(Max.x, Max.y, Min.z), new gPoint(Min.x, Max.y, Min.z) }; }
    }

    public partial class Matrix
    {
        /// <summary>Transforms the vector in place (no translation).</summary>
        public void TransformVector(gPoint v)
        {
            double x = A00 * v.x + A01 * v.y + A02 * v.z, y = A10 * v.x + A11 * v.y + A12 * v.z, z = A20 * v.x + A21 * v.y + A22 * v.z;
            v.SetValue(x, y, z);
        }
        public void Transform(Vertexes pts) { foreach (Vertex p in pts) p.CopyFrom(Transform(p)); }
        /// <summary>Transforms the vector in place, normalized when asked.</summary>
        public void TransformVector(Vector v, bool normalize) { TransformVector(v); if (normalize) v.Normalize(); }
        public void TransformPt(gPoint p, gPoint result) { result.CopyFrom(Transform(p)); }
        public void TransformRefPt(ref gPoint p) { p = Transform(p); }
        public bool IsEqualMatrix(Matrix m, double equality)
        {
            if (m == null) return false;
            double[] a = { A00, A01, A02, A03, A10, A11, A12, A13, A20, A21, A22, A23, A30, A31, A32, A33 };
            double[] b = { m.A00, m.A01, m.A02, m.A03, m.A10, m.A11, m.A12, m.A13, m.A20, m.A21, m.A22, m.A23, m.A30, m.A31, m.A32, m.A33 };
            for (int i = 0; i < 16; i++) if (Math.Abs(a[i] - b[i]) > equality) return false;
            return true;
        }
        /// <summary>The axes of an object coordinate system whose z is the extrusion (the arbitrary axis rule).</summary>
        static void EcsAxes(Vector z, out Vector ax, out Vector ay, out Vector az)
        {
            az = new Vector(z); az.Normalize();
            Vector w = Math.Abs(az.x) < 1.0 / 64 && Math.Abs(az.y) < 1.0 / 64 ? new Vector(0, 1, 0) : new Vector(0, 0, 1);
            ax = w.CrossProduct(az); ax.Normalize();
            ay = az.CrossProduct(ax); ay.Normalize();
        }
        /// <summary>Multiplies by the object-to-world matrix of the extrusion.</summary>
        public void ApplyECS2WCS(Vector extrusion)
        {
            if (extrusion == null || extrusion.Is001()) return;
            Vector x, y, z; EcsAxes(extrusion, out x, out y, out z);
            Matrix m = new Matrix { A00 = x.x, A01 = y.x, A02 = z.x, A10 = x.y, A11 = y.y, A12 = z.y, A20 = x.z, A21 = y.z, A22 = z.z };
            Multiply(m);
        }
        /// <summary>Multiplies by the world-to-object matrix of the extrusion.</summary>
        public void ApplyWCS2ECS(Vector extrusion)
        {
            if (extrusion == null || extrusion.Is001()) return;
            Vector x, y, z; EcsAxes(extrusion, out x, out y, out z);
            Matrix m = new Matrix { A00 = x.x, A01 = x.y, A02 = x.z, A10 = y.x, A11 = y.y, A12 = y.z, A20 = z.x, A21 = z.y, A22 = z.z };
            Multiply(m);
        }
        /// <summary>The matrix of the coordinate system at origin with the x and y directions.</summary>
        public void SetFrom(gPoint origin, Vector xdir, Vector ydir)
        {
            Vector z = xdir.CrossProduct(ydir); z.Normalize();
            IdentityMatrix();
            A00 = xdir.x; A01 = ydir.x; A02 = z.x; A03 = origin.x;
            A10 = xdir.y; A11 = ydir.y; A12 = z.y; A13 = origin.y;
            A20 = xdir.z; A21 = ydir.z; A22 = z.z; A23 = origin.z;
        }
        /// <summary>A view matrix looking from eye at target.</summary>
        public void SetLookAt(gPoint eye, gPoint target, double twist)
        {
            Vector dir = new Vector(target, eye);
            IdentityMatrix();
            TranslateMatrix(eye * -1.0);
            ApplyWCS2ECS(dir);
            if (twist != 0) RotateZMatrix(twist);
        }
    }

    public partial class MatrixProperties
    {
        /// <summary>True when the matrix mirrors (the determinant of its x-y part is negative).</summary>
        public bool isMirrorAngles() { return mMirror; }
    }

    public partial class Vector
    {
        public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }
        public void Normalize() { double l = Length; if (l > 0) { x /= l; y /= l; z /= l; } }
        public Vector CrossProduct(Vector v) { return new Vector(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x); }
        /// <summary>True for the z axis (0,0,1).</summary>
        public bool Is001() { return Globals.AreEqual(x, 0, Globals.DefaultVectorEquality) && Globals.AreEqual(y, 0, Globals.DefaultVectorEquality) && Globals.AreEqual(z, 1, Globals.DefaultVectorEquality); }
    }

    public static partial class Globals
    {
        public static double DefaultCompareZEquality = 1e-9, DefaultPointOnPlaneEquality = 1e-9, DefaultIntersectEquality = 1e-9, Default3DMatrixEquality = 1e-9, Default2DMatrixEquality = 1e-9;
        public static double GetAngle(gPoint from, gPoint to) { return from.GetAngle(to); }
        /// <summary>Positive when p lies left of the line from a to b, negative right, zero on it.</summary>
        public static double isLeft(gPoint a, gPoint b, gPoint p) { return (b.x - a.x) * (p.y - a.y) - (p.x - a.x) * (b.y - a.y); }
    }

    public partial class gPoints
    {
        /// <summary>Adds the outline of the box (closed).</summary>
        public void AddRange(Box b) { if (b == null || b.IsEmpty) return; Add(b.Min); Add(b.LowerRight); Add(b.Max); Add(b.UpperLeft); Add(b.Min); }
        /// <summary>The index of the first point equal to p, or -1.</summary>
        public int FindItem(gPoint p, double equality) { for (int i = 0; i < Count; i++) if (this[i].AreEqual(p, equality)) return i; return -1; }
        /// <summary>The index of the segment from a to b (consecutive points), or -1.</summary>
        public int FindEdge(gPoint a, gPoint b)
        {
            for (int i = 0; i + 1 < Count; i++) if (this[i].AreEqual(a) && this[i + 1].AreEqual(b)) return i;
            return -1;
        }
    }

    public partial class Vertexes
    {
        public void AddRange(gPoints points) { foreach (gPoint p in points) AddItem(new Vertex(p)); }
        /// <summary>True when the last vertex meets the first.</summary>
        public bool IsClosed() { return Count > 2 && this[0].AreEqual(this[Count - 1]); }
    }

    public partial class Int32Array { public void Add(int v) { AddItem(v); } }

    public partial class DoubleArray
    {
        public DoubleArray() { }
        public DoubleArray(double[] items) : base(items) { }
        public void Add(double v) { AddItem(v); }
    }
    public partial class ByteArray
    {
        public ByteArray() { }
        public ByteArray(byte[] items) : base(items) { }
        public byte[] ToByteArray() { byte[] r = new byte[Count]; for (int i = 0; i < Count; i++) r[i] = this[i]; return r; }
        public string ToHexString() { System.Text.StringBuilder b = new System.Text.StringBuilder(); for (int i = 0; i < Count; i++) b.Append(this[i].ToString("X2")); return b.ToString(); }
    }

    public partial class LUnits
    {
        public enum LZeroSuppression { None = 0, DecimalTrailing = 2 }
        /// <summary>The units dialogs format their values with.</summary>
        public static readonly LUnits DefaultTypeConverter = new LUnits();
        public string FormatDecimalPrecision(double value, int precision, LZeroSuppression suppress)
        {
            string s = value.ToString("F" + precision, CultureInfo.InvariantCulture);
            if ((suppress & LZeroSuppression.DecimalTrailing) != 0 && s.Contains(".")) s = s.TrimEnd('0').TrimEnd('.');
            return s;
        }
    }
    public partial class AUnits
    {
        public static readonly AUnits DefaultTypeConverter = new AUnits();
        /// <summary>Reads an angle written in degrees; radians.</summary>
        public double AngleFromString(string value) { return Globals.DegreesToRadians(double.Parse(value, CultureInfo.InvariantCulture)); }
    }

    public partial class GPS
    {
        public partial class GPS_MAP
        {
            public string ProjectionString = "";
            /// <summary>The earth position of a drawing point (the map's reference point; no projection is applied here).</summary>
            public gPoint GPS_AtPoint(gPoint p) { return new gPoint(Longitude, Latitude, Elevation); }
            public GPS_MAP Clone() { return (GPS_MAP)MemberwiseClone(); }
        }
    }
}
