// Stand-in: the core of the CAD component is not in the commit; a polyline of straight and arc
// (bulge) segments.
using System;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdFigures
{
    [Serializable]
    public partial class vdPolyline : vdCurve
    {
        Vertexes mVertexList = new Vertexes();
        public vdPolyline() { }
        public vdPolyline(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdPolyline(vdDocument doc, Vertexes vertexes) : this(doc) { VertexList = vertexes; }
        public vdPolyline(vdDocument doc, gPoints points) : this(doc) { VertexList = new Vertexes(points); }

        public Vertexes VertexList { get { return mVertexList; } set { mVertexList = value ?? new Vertexes(); Update(); } }
        public VdConstPlineFlag Flag { get; set; }
        public VdConstSplineFlag SPlineFlag { get; set; }

        bool IsClosed { get { return Flag == VdConstPlineFlag.PlFlagCLOSE; } }

        /// <summary>The arc of a bulge segment from p to q: centre, radius and the start/end angles (counter clockwise).</summary>
        internal static void BulgeArc(gPoint p, gPoint q, double bulge, out gPoint c, out double r, out double a1, out double a2)
        {
            double sweep = 4 * Math.Atan(bulge), chord = p.Distance2D(q);
            r = chord / (2 * Math.Sin(Math.Abs(sweep) / 2));
            double mid = Math.Atan2(q.y - p.y, q.x - p.x), h = r * Math.Cos(Math.Abs(sweep) / 2);
            double side = bulge > 0 ? Math.PI / 2 : -Math.PI / 2;
            c = new gPoint((p.x + q.x) / 2 + h * Math.Cos(mid + side), (p.y + q.y) / 2 + h * Math.Sin(mid + side), p.z);
            a1 = Math.Atan2(p.y - c.y, p.x - c.x);
            a2 = a1 + sweep;
        }

        public override gPoints GetSamplePoints()
        {
            gPoints pts = new gPoints();
            int n = mVertexList.Count;
            if (n == 0) return pts;
            pts.Add(new gPoint(mVertexList[0]));
            int segs = IsClosed ? n : n - 1;
            for (int i = 0; i < segs; i++)
            {
                Vertex p = mVertexList[i], q = mVertexList[(i + 1) % n];
                if (Math.Abs(p.Bulge) < 1e-12 || p.Distance2D(q) < 1e-12) { pts.Add(new gPoint(q)); continue; }
                gPoint c; double r, a1, a2;
                BulgeArc(p, q, p.Bulge, out c, out r, out a1, out a2);
                AddArcPoints(pts, c, r, a1, a2, false);
            }
            return pts;
        }

        public override double Length()
        {
            double l = 0;
            int n = mVertexList.Count, segs = IsClosed ? n : n - 1;
            for (int i = 0; i < segs; i++)
            {
                Vertex p = mVertexList[i], q = mVertexList[(i + 1) % n];
                double chord = p.Distance2D(q);
                if (Math.Abs(p.Bulge) < 1e-12 || chord < 1e-12) { l += p.Distance3D(q); continue; }
                double sweep = Math.Abs(4 * Math.Atan(p.Bulge));
                l += chord / (2 * Math.Sin(sweep / 2)) * sweep;
            }
            return l;
        }

        /// <summary>
        /// Rounds the corner at vertex index with an arc of the radius: the vertex is replaced by the
        /// two tangent points, the first carrying the arc's bulge. False when the corner cannot take it.
        /// </summary>
        public bool FilletRadiusAtIndex(double radius, int index)
        {
            int n = mVertexList.Count;
            if (radius <= 0 || n < 3) return false;
            if (!IsClosed && (index <= 0 || index >= n - 1)) return false;
            Vertex prev = mVertexList[(index - 1 + n) % n], v = mVertexList[index], next = mVertexList[(index + 1) % n];
            if (Math.Abs(prev.Bulge) > 1e-12 || Math.Abs(v.Bulge) > 1e-12) return false;
            double a1 = Math.Atan2(prev.y - v.y, prev.x - v.x), a2 = Math.Atan2(next.y - v.y, next.x - v.x);
            double l1 = v.Distance2D(prev), l2 = v.Distance2D(next);
            if (l1 < 1e-12 || l2 < 1e-12) return false;
            double theta = Math.Abs(Math.IEEERemainder(a2 - a1, 2 * Math.PI));
            if (theta < 1e-9 || Math.PI - theta < 1e-9) return false;
            double d = radius / Math.Tan(theta / 2);
            if (d > l1 || d > l2) return false;
            Vertex t1 = new Vertex(v.x + d * Math.Cos(a1), v.y + d * Math.Sin(a1), v.z, 0);
            Vertex t2 = new Vertex(v.x + d * Math.Cos(a2), v.y + d * Math.Sin(a2), v.z, 0);
            // The turn from the incoming to the outgoing direction: left turns give a positive bulge.
            double din = Math.Atan2(v.y - prev.y, v.x - prev.x), dout = Math.Atan2(next.y - v.y, next.x - v.x);
            double turn = Math.IEEERemainder(dout - din, 2 * Math.PI);
            t1.Bulge = Math.Tan(turn / 4);
            mVertexList.RemoveAt(index);
            mVertexList.InsertAt(index, t2);
            mVertexList.InsertAt(index, t1);
            Update();
            return true;
        }

        public override void Transformby(Matrix mat)
        {
            bool mirror = mat.A00 * mat.A11 - mat.A01 * mat.A10 < 0;
            foreach (Vertex v in mVertexList) { v.CopyFrom(mat.Transform(v)); if (mirror) v.Bulge = -v.Bulge; }
            Update();
        }
        public override vdEntities Explode()
        {
            vdEntities ents = new vdEntities();
            int n = mVertexList.Count, segs = IsClosed ? n : n - 1;
            for (int i = 0; i < segs; i++)
            {
                Vertex p = mVertexList[i], q = mVertexList[(i + 1) % n];
                vdCurve seg;
                if (Math.Abs(p.Bulge) < 1e-12) seg = new vdLine(p.AsgPoint(), q.AsgPoint());
                else
                {
                    gPoint c; double r, a1, a2;
                    BulgeArc(p, q, p.Bulge, out c, out r, out a1, out a2);
                    vdArc arc = new vdArc { Center = c, Radius = r };
                    if (a2 < a1) { double t = a1; a1 = a2; a2 = t; }
                    arc.StartAngle = Globals.FixAngle(a1); arc.EndAngle = Globals.FixAngle(a2);
                    seg = arc;
                }
                seg.MatchProperties(this, Document);
                seg.HatchProperties = null;
                ents.AddItem(seg);
            }
            return ents;
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdPolyline f = _from as vdPolyline;
            if (f == null) return;
            mVertexList = (Vertexes)f.mVertexList.Clone(); Flag = f.Flag; SPlineFlag = f.SPlineFlag;
        }
    }
}
