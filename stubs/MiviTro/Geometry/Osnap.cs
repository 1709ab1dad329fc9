// Stand-in: the core of the CAD component is not in the commit. Object snap modes and points,
// triangles, and the polygon types of the clipping library (whose native part is not loaded).
using System;
using MiviTro.Generics;

namespace MiviTro.Geometry
{
    [Flags]
    public enum OsnapMode { NONE = 0, INS = 32, NEA_3D = 8192 }

    /// <summary>A snap point a figure offers: the point (world), its mode and the figure.</summary>
    public partial class OsnapPoint : gPoint
    {
        public enum PointCoordSystem { World = 0 }
        public OsnapMode Mode;
        public object Object;
        public OsnapPoint() { }
        public OsnapPoint(gPoint point, OsnapMode mode, Matrix object2view, Matrix ecs, PointCoordSystem cs, object obj, MiviTro.Render.IvdRenderViewProperties view) : base(point)
        {
            Mode = mode; Object = obj;
        }
    }

    /// <summary>The snap points found; RenderingObject is the view they were found in.</summary>
    public partial class OsnapPoints : vdArray<OsnapPoint>
    {
        public object RenderingObject { get; set; }
    }

    public partial class gTriangle
    {
        public gPoint P1 = new gPoint(), P2 = new gPoint(), P3 = new gPoint();
        public gTriangle() { }
        public gTriangle(gPoint p1, gPoint p2, gPoint p3) { P1 = p1; P2 = p2; P3 = p3; }
    }
    public partial class gTriangles : vdArray<gTriangle> { }
}

namespace MiviTro.Geometry.GpcWrapper
{
    /// <summary>Outlines given to the clipping library.</summary>
    public partial class ClippingPolygon
    {
    }
    /// <summary>A strip of triangles from the clipping library.</summary>
    class ClippingVertexList
    {
        public ClippingVertex[] Vertex = new ClippingVertex[0];
        public int NofVertices;
        public ClippingPolyFace TristripToPolyFace()
        {
            ClippingPolyFace pf = new ClippingPolyFace();
            for (int i = 0; i < NofVertices; i++) pf.vertices.Add(new Vertex(new gPoint(Vertex[i].X, Vertex[i].Y)));
            for (int i = 2; i < NofVertices; i++) { pf.facelist.AddItem(i - 1); pf.facelist.AddItem(i); pf.facelist.AddItem(i + 1); pf.facelist.AddItem(i + 1); pf.facelist.AddItem(-1); }
            return pf;
        }
    }
}

namespace vdgpcgeo
{
    using MiviTro.Geometry.GpcWrapper;
    /// <summary>The native polygon clipping library: not loaded here, so every call gives no result.</summary>
    static class Clip
    {
        internal static Tristrip convert_polygon_to_tristrip(ClippingPolygon polygon) { return null; }
        internal static ClippingPolygon clip_polygon(ClippingOperation operation, ClippingPolygon subject, ClippingPolygon clip) { return null; }
    }
}
