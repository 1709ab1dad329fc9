// Stand-in: the core of the CAD component is not in the commit; a plain bounding box.
using System;

namespace MiviTro.Geometry
{
    /// <summary>
    /// An axis-aligned box; an empty box has no points yet.
    /// </summary>
    [Serializable]
    public partial class Box : ICloneable
    {
        gPoint mMin = new gPoint(), mMax = new gPoint();
        bool mIsEmpty = true;

        public Box() { }
        public Box(gPoint p1, gPoint p2) { AddPoint(p1); AddPoint(p2); }
        public Box(Box b) { if (b != null) AddBox(b); }

        public gPoint Min { get { return mMin; } set { mMin = value; mIsEmpty = false; } }
        public gPoint Max { get { return mMax; } set { mMax = value; mIsEmpty = false; } }
        public bool IsEmpty { get { return mIsEmpty; } }
        public double Width { get { return mIsEmpty ? 0 : mMax.x - mMin.x; } }
        public double Height { get { return mIsEmpty ? 0 : mMax.y - mMin.y; } }
        public gPoint MidPoint { get { return gPoint.MidPoint(mMin, mMax); } }
        public gPoint UpperLeft { get { return new gPoint(mMin.x, mMax.y); } }
        public gPoint LowerRight { get { return new gPoint(mMax.x, mMin.y); } }

        public void Empty() { mIsEmpty = true; mMin = new gPoint(); mMax = new gPoint(); }
        public void AddPoint(gPoint p)
        {
            if (p == null) return;
            if (mIsEmpty) { mMin = new gPoint(p); mMax = new gPoint(p); mIsEmpty = false; return; }
            mMin.x = Math.Min(mMin.x, p.x); mMin.y = Math.Min(mMin.y, p.y); mMin.z = Math.Min(mMin.z, p.z);
            mMax.x = Math.Max(mMax.x, p.x); mMax.y = Math.Max(mMax.y, p.y); mMax.z = Math.Max(mMax.z, p.z);
        }
        /// <summary>Grows the box by w on every side.</summary>
        public void AddWidth(double w)
        {
            if (mIsEmpty) return;
            mMin = new gPoint(mMin.x - w, mMin.y - w, mMin.z - w); mMax = new gPoint(mMax.x + w, mMax.y + w, mMax.z + w);
        }
        public void AddBox(Box b) { if (b == null || b.IsEmpty) return; AddPoint(b.Min); AddPoint(b.Max); }
        public bool PointInBox(gPoint p) { return !mIsEmpty && p.x >= mMin.x && p.x <= mMax.x && p.y >= mMin.y && p.y <= mMax.y; }
        /// <summary>The box transformed by the matrix, as a pixel rectangle.</summary>
        public System.Drawing.Rectangle GetTransformRectangle(Matrix m)
        {
            if (mIsEmpty) return System.Drawing.Rectangle.Empty;
            Box b = new Box(m.Transform(mMin), m.Transform(mMax));
            b.AddPoint(m.Transform(new gPoint(mMin.x, mMax.y))); b.AddPoint(m.Transform(new gPoint(mMax.x, mMin.y)));
            return System.Drawing.Rectangle.FromLTRB((int)Math.Floor(b.Min.x), (int)Math.Floor(b.Min.y), (int)Math.Ceiling(b.Max.x), (int)Math.Ceiling(b.Max.y));
        }
        public object Clone() { return new Box(this); }
        public override string ToString() { return mIsEmpty ? "Empty" : mMin + " " + mMax; }
    }
}
