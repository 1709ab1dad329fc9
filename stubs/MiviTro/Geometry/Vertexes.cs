// Stand-in: the core of the CAD component is not in the commit; polyline vertices with bulges.
using System;
using MiviTro.Generics;

namespace MiviTro.Geometry
{
    /// <summary>
    /// A polyline vertex: a point with the bulge (tan of a quarter of the included angle) of the segment that starts at it.
    /// </summary>
    [Serializable]
    public partial class Vertex : gPoint
    {
        public double Bulge;
        public Vertex() { }
        public Vertex(gPoint pt) : base(pt) { }
        public Vertex(double x, double y, double z) : base(x, y, z) { }
        public Vertex(double x, double y, double z, double bulge) : base(x, y, z) { Bulge = bulge; }
        public Vertex(Vertex v) : base(v) { Bulge = v.Bulge; }
        public gPoint AsgPoint() { return new gPoint(x, y, z); }
    }

    [Serializable]
    public partial class Vertexes : vdArray<Vertex>, ICloneable
    {
        public Vertexes() { }
        public new System.Collections.Generic.IEnumerator<Vertex> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        public Vertexes(gPoints points) { foreach (gPoint p in points) AddItem(new Vertex(p)); }
        public void Add(Vertex v) { AddItem(v); }
        public void Add(gPoint p) { AddItem(new Vertex(p)); }
        public void Add(double x, double y, double z, double bulge) { AddItem(new Vertex(x, y, z, bulge)); }
        public object Clone()
        {
            Vertexes ret = new Vertexes();
            foreach (Vertex v in this) ret.AddItem(new Vertex(v));
            return ret;
        }
        /// <summary>Index of the first vertex at pt, or -1.</summary>
        public int FindVertexPoint(gPoint pt)
        {
            for (int i = 0; i < Count; i++) if (this[i].AreEqual(pt)) return i;
            return -1;
        }
        public gPoints ToGPoints()
        {
            gPoints ret = new gPoints();
            foreach (Vertex v in this) ret.Add(v.AsgPoint());
            return ret;
        }
        public Box GetBox() { return ToGPoints().GetBox(); }
        public void RemoveEqualPoints() { for (int i = Count - 1; i > 0; i--) if (this[i].AreEqual(this[i - 1])) RemoveAt(i); }
        /// <summary>Drops each straight-segment vertex lying on the line between its neighbours.</summary>
        public void RemoveInLinePoints()
        {
            for (int i = Count - 2; i > 0; i--)
            {
                Vertex a = this[i - 1], b = this[i], c = this[i + 1];
                if (a.Bulge != 0 || b.Bulge != 0) continue;
                if (Math.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) <= Globals.DefaultPointEquality * Math.Max(1.0, a.Distance2D(c))) RemoveAt(i);
            }
        }
        public void makeClosed() { if (Count > 1 && !this[0].AreEqual(this[Count - 1])) Add(new gPoint(this[0])); }
    }
}
