// Stand-in: the core of the CAD component is not in the commit. More of its figures that the
// slice's dialogs and actions use: a viewport's own view and render, split layouts, dimension and
// attribute texts, curve edits (extend, offset, fillet: not computed by this stand-in, which
// reports them as not done), multiline styles and selection filters.
using System;
using System.Drawing;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>A view drawn into a part of a layout.</summary>
    public interface Iviewport
    {
        vdRenderGlobalProperties.ActionFlags ActionProperties { get; }
        gPoints ClipBoundaryPoints { get; }
        vdRender Render { get; }
        vdRender LayoutRender { get; }
    }

    public partial class vdViewport : Iviewport
    {
        vdRender mRender;
        /// <summary>The render of the viewport's own view.</summary>
        public vdRender Render { get { if (mRender == null) mRender = new VportMultiRender(); mRender.ViewCenter = ViewCenter; mRender.ViewSize = ViewSize; return mRender; } }
        /// <summary>The render of the layout the viewport is on.</summary>
        public vdRender LayoutRender { get { vdLayout l = Owner as vdLayout ?? (Owner == null ? null : Owner.Owner as vdLayout); return l == null ? null : l.Render; } }
        public vdRenderGlobalProperties.ActionFlags ActionProperties { get; set; }
        /// <summary>The outline of the viewport on its layout.</summary>
        public gPoints ClipBoundaryPoints
        {
            get { Box b = BoundingBox; return b.IsEmpty ? new gPoints() : new gPoints { b.Min, b.LowerRight, b.Max, b.UpperLeft, b.Min }; }
        }
        public gPoint ViewCenter { get; set; } = new gPoint();
        public double ViewSize { get; set; } = 1.0;
        public Matrix World2ViewMatrix { get; set; } = new Matrix();
        public vdRender.Mode RenderMode { get; set; }
        public vdRender.VdConstPerspectiveMod PerspectiveMod { get; set; }
        public double LensAngle { get; set; } = 60.0;
        public double FocalLength { get; set; } = 50.0;
        public bool IgnoreFrozenLayers { get; set; }
        public TableNameArray FrozenLayerList { get; set; } = new TableNameArray();
        /// <summary>True when the viewport fills the whole window of its layout.</summary>
        public bool CanDrawViewMaximized { get { return false; } }
        /// <summary>The model figures the viewport shows.</summary>
        public vdEntities FilterDrawEntities() { return Document == null ? new vdEntities() : Document.Model.Entities; }
        public vdSectionClips AppliedSections() { return new vdSectionClips(); }
        public void ReleaseTmpProperties() { }
        /// <summary>Starts an action in the viewport; the stand-in runs none, so it is ended.</summary>
        public void ActionAdd(BaseAction action) { if (action != null && action.Activated()) action.DeActivated(); }
        public void ActionRemoveAll(bool keepBaseAction) { }
        /// <summary>Fits the viewport's view to the model's visible figures.</summary>
        public void ZoomExtents()
        {
            if (Document == null) return;
            Box b = Document.Model.Entities.GetBoundingBox(true, true);
            if (b.IsEmpty) return;
            ViewCenter = b.MidPoint;
            ViewSize = Math.Max(b.Height, Height > 0 ? b.Width * Height / Math.Max(1e-9, Width) : b.Width);
        }
        public void SetFromView(vdView view)
        {
            if (view == null) return;
            ViewCenter = new gPoint(view.ViewCenter); ViewSize = view.ViewSize; World2ViewMatrix = new Matrix(view.ViewWorldToViewMatrix);
        }
    }


    public partial class vdDimension
    {
        public vdDimstyle Style { get; set; }
        public VdConstDimType dimType { get; set; }
        public gPoint DefPoint3 { get; set; } = new gPoint();
        public gPoint DefPoint4 { get; set; } = new gPoint();
        /// <summary>The text that replaces the measured value ("" shows the measure).</summary>
        public string dimText { get; set; } = "";
    }

    public partial class vdAttrib { public string ValueString { get; set; } = ""; }
    public partial class vdAttribDef { public string ValueString { get; set; } = ""; }

    public abstract partial class vdCurve
    {
        /// <summary>The point of the curve nearest to pt (the nearest sample point in this stand-in).</summary>
        public gPoint getUserPointNearest(vdDocument doc, gPoint pt)
        {
            gPoint best = null;
            foreach (gPoint p in GetSamplePoints()) if (best == null || p.Distance3D(pt) < best.Distance3D(pt)) best = p;
            return best == null ? new gPoint(pt) : new gPoint(best);
        }
        /// <summary>Extends the curve to the figures of the set; not computed by this stand-in (false).</summary>
        public bool Extend(vdSelection boundaries, gPoint nearEnd) { return false; }
        /// <summary>Which side of the curve the point is (positive left, negative right of its first segment).</summary>
        public double TestOffsetSide(gPoint pt)
        {
            gPoints s = GetSamplePoints();
            return s.Count < 2 ? 0 : Globals.isLeft(s[0], s[1], pt);
        }
        /// <summary>The curves at the distance from this one; not computed by this stand-in (none).</summary>
        public vdCurves getOffsetCurve(double distance) { return new vdCurves(); }
    }

    public partial class vdLine
    {
        public vdPolyline AsPolyline()
        {
            vdPolyline p = new vdPolyline(); p.SetUnRegisterDocument(Document); p.MatchProperties(this, Document);
            p.VertexList = new Vertexes(); p.VertexList.AddItem(new Vertex(StartPoint)); p.VertexList.AddItem(new Vertex(EndPoint));
            return p;
        }
    }
    public partial class vdArc
    {
        public vdPolyline AsPolyline()
        {
            vdPolyline p = new vdPolyline(); p.SetUnRegisterDocument(Document); p.MatchProperties(this, Document);
            p.VertexList = new Vertexes(); p.VertexList.AddRange(GetSamplePoints());
            return p;
        }
    }
    /// <summary>A curve that can round a corner with another curve.</summary>
    public interface IvdFillet { bool Fillet(double radius, ref vdCurve other, gPoint pick1, gPoint pick2, out vdArc arc); }

    public partial class vdPolyline : IvdFillet
    {
        /// <summary>The index of the segment the point lies on (within the tolerance), or -1.</summary>
        public int SegmentIndexFromPoint(gPoint pt, double tolerance)
        {
            for (int i = 0; i + 1 < VertexList.Count; i++)
            {
                gPoint a = VertexList[i], b = VertexList[i + 1];
                double l = a.Distance2D(b);
                if (Math.Abs(a.Distance2D(pt) + pt.Distance2D(b) - l) <= tolerance) return i;
            }
            return -1;
        }
        /// <summary>The number of segments.</summary>
        public int GetNumOfSubEntities(bool recursive) { return Math.Max(0, VertexList.Count - 1); }
        /// <summary>Rounds the corner between this polyline and the other curve; not computed by this stand-in (false).</summary>
        public bool Fillet(double radius, ref vdCurve other, gPoint pick1, gPoint pick2, out vdArc arc) { arc = null; return false; }
    }

    public partial class vdMultiline
    {
        public vdMultiline() { }
        public vdMultiline(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdMultilineStyle MultilineStyle { get; set; }
    }
}

namespace MiviTro.Professional.vdPrimaries
{
    using MiviTro.Professional.vdFigures;
    public partial class vdLayoutSplit
    {
        public vdLayoutSplit() { }
        public vdLayoutSplit(vdDocument doc) { SetUnRegisterDocument(doc); }
        public vdLayoutSplit(vdDocument doc, string name, SplitStyleEnum style) : this(doc) { Name = name; SplitStyle = style; }
        public SplitStyleEnum SplitStyle { get; set; }
        /// <summary>The index of the viewport that is active.</summary>
        public int ActiveViewPortId { get; set; }
        /// <summary>The viewport whose outline holds the pixel point, or null.</summary>
        public vdViewport GetViewportFromPoint(Point p)
        {
            gPoint w = CursorPosCCS(p);
            foreach (vdFigure f in Entities) { vdViewport v = f as vdViewport; if (v != null && v.BoundingBox.PointInBox(w)) return v; }
            return null;
        }
    }

    public partial class vdLayout
    {
        /// <summary>The viewports of the layout that are visible.</summary>
        public vdArray<Iviewport> GetVisibleViewports()
        {
            vdArray<Iviewport> r = new vdArray<Iviewport>();
            foreach (vdFigure f in Entities) { vdViewport v = f as vdViewport; if (v != null && v.IsVisible()) r.AddItem(v); }
            return r;
        }
    }
}

namespace MiviTro.Render
{
    /// <summary>The render of a viewport (drawn only while IsDrawable).</summary>
    public class VportMultiRender : vdRender { public bool IsDrawable { get; set; } = true; }
    /// <summary>A circle drawn on a render (a marker of actions).</summary>
    public class grCircle
    {
        public gPoint Center = new gPoint();
        public double Radius;
        public void Draw(vdRender render)
        {
            gPoints p = new gPoints();
            for (int i = 0; i <= 36; i++) p.Add(Center.Polar(i * Math.PI / 18, Radius));
            render.DrawPLine(this, p);
        }
    }
}

namespace MiviTro.Professional.Constants
{
    public enum VdConstDimType { dim_Aligned = 1, dim_Angular = 2, dim_Diameter = 3 }
}
