// Stand-in: the core of the CAD component is not in the commit; a plain 4x4 affine matrix.
using System;

namespace MiviTro.Geometry
{
    /// <summary>
    /// A 4x4 transformation applied to column points (p' = M * p). Each Translate/Scale/Rotate call
    /// applies after the ones before it.
    /// </summary>
    [Serializable]
    public partial class Matrix : ICloneable
    {
        public double A00 = 1, A01, A02, A03, A10, A11 = 1, A12, A13, A20, A21, A22 = 1, A23, A30, A31, A32, A33 = 1;

        public Matrix() { }
        public Matrix(Matrix m) { CopyFrom(m); }

        public void CopyFrom(Matrix m)
        {
            A00 = m.A00; A01 = m.A01; A02 = m.A02; A03 = m.A03; A10 = m.A10; A11 = m.A11; A12 = m.A12; A13 = m.A13;
            A20 = m.A20; A21 = m.A21; A22 = m.A22; A23 = m.A23; A30 = m.A30; A31 = m.A31; A32 = m.A32; A33 = m.A33;
        }
        public object Clone() { return new Matrix(this); }
        public void IdentityMatrix() { CopyFrom(new Matrix()); }
        public bool IsUnitMatrix()
        {
            Matrix u = new Matrix();
            double[] a = ToArray(), b = u.ToArray();
            for (int i = 0; i < 16; i++) if (Math.Abs(a[i] - b[i]) > 1e-12) return false;
            return true;
        }
        double[] ToArray() { return new[] { A00, A01, A02, A03, A10, A11, A12, A13, A20, A21, A22, A23, A30, A31, A32, A33 }; }
        static Matrix FromArray(double[] a)
        {
            Matrix m = new Matrix();
            m.A00 = a[0]; m.A01 = a[1]; m.A02 = a[2]; m.A03 = a[3]; m.A10 = a[4]; m.A11 = a[5]; m.A12 = a[6]; m.A13 = a[7];
            m.A20 = a[8]; m.A21 = a[9]; m.A22 = a[10]; m.A23 = a[11]; m.A30 = a[12]; m.A31 = a[13]; m.A32 = a[14]; m.A33 = a[15];
            return m;
        }
        /// <summary>this = m * this (m applies after this).</summary>
        public void Multiply(Matrix m)
        {
            double[] a = m.ToArray(), b = ToArray(), r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++) r[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
            CopyFrom(FromArray(r));
        }
        public void TranslateMatrix(double dx, double dy, double dz) { Matrix m = new Matrix(); m.A03 = dx; m.A13 = dy; m.A23 = dz; Multiply(m); }
        public void TranslateMatrix(gPoint p) { TranslateMatrix(p.x, p.y, p.z); }
        public void ScaleMatrix(double sx, double sy, double sz) { Matrix m = new Matrix(); m.A00 = sx; m.A11 = sy; m.A22 = sz; Multiply(m); }
        public void RotateZMatrix(double angle)
        {
            Matrix m = new Matrix();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            m.A00 = c; m.A01 = -s; m.A10 = s; m.A11 = c;
            Multiply(m);
        }
        public gPoint Transform(gPoint p)
        {
            return new gPoint(A00 * p.x + A01 * p.y + A02 * p.z + A03, A10 * p.x + A11 * p.y + A12 * p.z + A13, A20 * p.x + A21 * p.y + A22 * p.z + A23);
        }
        /// <summary>Transforms the points in place.</summary>
        public void Transform(gPoints pts) { foreach (gPoint p in pts) p.CopyFrom(Transform(p)); }
        public gPoints Transform(gPoints pts, bool inPlace)
        {
            gPoints ret = inPlace ? pts : (gPoints)pts.Clone();
            Transform(ret);
            return ret;
        }
        /// <summary>Scale along X of the transformation (length of the transformed X axis).</summary>
        public double ScaleX { get { return Math.Sqrt(A00 * A00 + A10 * A10 + A20 * A20); } }
        /// <summary>Rotation about Z of the transformed X axis.</summary>
        public double RotationZ { get { return Math.Atan2(A10, A00); } }
        public static Matrix operator *(Matrix a, Matrix b) { Matrix r = new Matrix(a); r.Multiply(b); return r; }
        public MatrixProperties Properties { get { return new MatrixProperties(this); } }

        /// <summary>The point transformed, as a rounded GDI point.</summary>
        public System.Drawing.Point Transform2GDIPoint(gPoint p) { gPoint q = Transform(p); return new System.Drawing.Point((int)Math.Round(q.x), (int)Math.Round(q.y)); }
        /// <summary>The point transformed, divided by its w (for projections).</summary>
        public gPoint projectTransform(gPoint p)
        {
            gPoint q = Transform(p);
            double w = A30 * p.x + A31 * p.y + A32 * p.z + A33;
            return Math.Abs(w) < 1e-300 || w == 1.0 ? q : q / w;
        }
        /// <summary>Replaces the matrix by its inverse.</summary>
        public void Invert() { CopyFrom(GetInvertion()); }
        /// <summary>The 2D part as a GDI+ matrix.</summary>
        public System.Drawing.Drawing2D.Matrix GetSystemMatrix() { return new System.Drawing.Drawing2D.Matrix((float)A00, (float)A10, (float)A01, (float)A11, (float)A03, (float)A13); }
        public Matrix GetInvertion()
        {
            double[] a = ToArray(), inv = new double[16];
            for (int i = 0; i < 4; i++) inv[i * 5] = 1;
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r * 4 + c]) > Math.Abs(a[p * 4 + c])) p = r;
                if (Math.Abs(a[p * 4 + c]) < 1e-300) return new Matrix();
                for (int k = 0; k < 4; k++) { double t = a[c * 4 + k]; a[c * 4 + k] = a[p * 4 + k]; a[p * 4 + k] = t; t = inv[c * 4 + k]; inv[c * 4 + k] = inv[p * 4 + k]; inv[p * 4 + k] = t; }
                double d = a[c * 4 + c];
                for (int k = 0; k < 4; k++) { a[c * 4 + k] /= d; inv[c * 4 + k] /= d; }
                for (int r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    double f = a[r * 4 + c];
                    for (int k = 0; k < 4; k++) { a[r * 4 + k] -= f * a[c * 4 + k]; inv[r * 4 + k] -= f * inv[c * 4 + k]; }
                }
            }
            return FromArray(inv);
        }
    }

    /// <summary>
    /// The plain decomposition of a matrix into scale and rotation.
    /// </summary>
    public partial class MatrixProperties
    {
        /// <summary>The scale along X, Y and Z.</summary>
        public Vector Scales;
        /// <summary>The rotation about Z, in radians.</summary>
        public double Zangle;
        public MatrixProperties(Matrix m)
        {
            Scales = new Vector(m.ScaleX, Math.Sqrt(m.A01 * m.A01 + m.A11 * m.A11 + m.A21 * m.A21), Math.Sqrt(m.A02 * m.A02 + m.A12 * m.A12 + m.A22 * m.A22));
            Zangle = Globals.FixAngle(m.RotationZ);
            mMirror = m.A00 * m.A11 - m.A01 * m.A10 < 0;
        }
        readonly bool mMirror;
        public double GetScaleXY() { return Scales.x; }
    }
}
