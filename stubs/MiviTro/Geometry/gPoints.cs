// Stand-in: the core of the CAD component is not in the commit; a plain list of points.
using System;
using MiviTro.Generics;

namespace MiviTro.Geometry
{
    [Serializable]
    public partial class gPoints : vdArray<gPoint>, ICloneable
    {
        public gPoints() { }
        /// <summary>Enumerates the points as gPoint (foreach over a gPoints gives typed items).</summary>
        public new System.Collections.Generic.IEnumerator<gPoint> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        public void Add(gPoint p) { AddItem(p); }
        public void Add(double x, double y, double z) { AddItem(new gPoint(x, y, z)); }
        public object Clone()
        {
            gPoints ret = new gPoints();
            foreach (gPoint p in this) ret.AddItem(new gPoint(p));
            return ret;
        }
        /// <summary>The last point (null when empty).</summary>
        public new gPoint Last() { return Count == 0 ? null : this[Count - 1]; }
        /// <summary>Drops each point equal to the one before it.</summary>
        public void RemoveEqualPoints()
        {
            for (int i = Count - 1; i > 0; i--) if (this[i].AreEqual(this[i - 1])) RemoveAt(i);
        }
        /// <summary>Drops each point lying on the straight line between its neighbours.</summary>
        public void RemoveInLinePoints()
        {
            for (int i = Count - 2; i > 0; i--)
            {
                gPoint a = this[i - 1], b = this[i], c = this[i + 1];
                if (Math.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) <= Globals.DefaultPointEquality * Math.Max(1.0, a.Distance2D(c))) RemoveAt(i);
            }
        }
        /// <summary>Adds the first point at the end when the outline is not closed.</summary>
        public void makeClosed() { if (Count > 1 && !this[0].AreEqual(this[Count - 1])) Add(new gPoint(this[0])); }
        public Box GetBox()
        {
            Box b = new Box();
            foreach (gPoint p in this) b.AddPoint(p);
            return b;
        }
        /// <summary>Signed area of the closed outline in the XY plane (positive when counter clockwise).</summary>
        public double SignedArea()
        {
            double a = 0;
            for (int i = 0; i < Count; i++) { gPoint p = this[i], q = this[(i + 1) % Count]; a += p.x * q.y - q.x * p.y; }
            return a / 2.0;
        }
        /// <summary>True when the point is inside the outline (even-odd).</summary>
        public bool PointInPolygon(gPoint p)
        {
            bool inside = false;
            for (int i = 0, j = Count - 1; i < Count; j = i++)
            {
                gPoint a = this[i], b = this[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
            }
            return inside;
        }
        public double Area() { return Math.Abs(SignedArea()); }
        public double Length()
        {
            double l = 0;
            for (int i = 1; i < Count; i++) l += this[i - 1].Distance3D(this[i]);
            return l;
        }
    }
}
