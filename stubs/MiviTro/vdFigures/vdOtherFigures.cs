// Stand-in: the core of the CAD component is not in the commit. Figures the program and the slice
// name but this stand-in draws only plainly: dimensions, images, lights, multilines, polyline
// hatches and viewports.
using System;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Geometry.GpcWrapper;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>A linear dimension between two points, drawn as its dimension line and measured text.</summary>
    [Serializable]
    public class vdDimension : vdFigure
    {
        public vdDimension() { }
        public vdDimension(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public gPoint DefPoint1 { get; set; } = new gPoint();
        public gPoint DefPoint2 { get; set; } = new gPoint();
        public gPoint LinePosition { get; set; } = new gPoint();
        public double TextHeight { get; set; } = 1.0;
        public double Measurement { get { return DefPoint1.Distance2D(DefPoint2); } }
        protected override void GetBounds(Box box) { box.AddPoint(DefPoint1); box.AddPoint(DefPoint2); box.AddPoint(LinePosition); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            gPoints p = new gPoints(); p.Add(DefPoint1); p.Add(LinePosition); p.Add(DefPoint2);
            render.DrawPLine(this, p);
            render.DrawText(this, Measurement.ToString("0.###"), LinePosition, TextHeight, 0, 1, null);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { DefPoint1 = mat.Transform(DefPoint1); DefPoint2 = mat.Transform(DefPoint2); LinePosition = mat.Transform(LinePosition); }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdDimension f = _from as vdDimension;
            if (f != null) { DefPoint1 = new gPoint(f.DefPoint1); DefPoint2 = new gPoint(f.DefPoint2); LinePosition = new gPoint(f.LinePosition); TextHeight = f.TextHeight; }
        }
    }

    /// <summary>An image definition placed at InsertionPoint, Width wide (Height 0 keeps the image's proportions).</summary>
    [Serializable]
    public class vdImage : vdFigure
    {
        public vdImage() { }
        public vdImage(vdDocument doc, vdImageDef imageDefinition, gPoint insertionPoint, double width, double height)
        {
            SetUnRegisterDocument(doc); setDocumentDefaults();
            ImageDefinition = imageDefinition; InsertionPoint = new gPoint(insertionPoint); Width = width; Height = height;
        }
        public vdImageDef ImageDefinition { get; set; }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        public VdConstImg Display { get; set; }
        double DrawHeight
        {
            get
            {
                if (Height != 0 || ImageDefinition == null || !ImageDefinition.IsImageValid()) return Height;
                return Width * ImageDefinition.Image.Height / Math.Max(1, ImageDefinition.Image.Width);
            }
        }
        protected override void GetBounds(Box box) { box.AddPoint(InsertionPoint); box.AddPoint(InsertionPoint + new gPoint(Width, DrawHeight)); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            if (ImageDefinition != null && ImageDefinition.IsImageValid()) render.DrawImage(this, ImageDefinition.Image, InsertionPoint, Width, DrawHeight);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { MatrixProperties pr = mat.Properties; InsertionPoint = mat.Transform(InsertionPoint); Width *= pr.Scales.x; Height *= pr.Scales.y; }
        public override void GetTableDependecies(vdTableDependeciesArgs args) { base.GetTableDependecies(args); args.AddItem(ImageDefinition); }
    }

    /// <summary>A named light of the document; it draws nothing.</summary>
    [Serializable]
    public class vdLight : vdFigure, INamedObject
    {
        public string Name { get; set; } = "";
        public gPoint Position { get; set; } = new gPoint();
        protected override void GetBounds(Box box) { }
        public override vdRender.DrawStatus Draw(vdRender render) { return vdRender.DrawStatus.Successed; }
        public override void Transformby(Matrix mat) { Position = mat.Transform(Position); }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdLight f = _from as vdLight;
            if (f != null) { Name = f.Name; Position = new gPoint(f.Position); }
        }
    }

    /// <summary>Parallel lines along a path; mFillpts holds the outlines of its fill.</summary>
    [Serializable]
    public class vdMultiline : vdFigure
    {
        internal vdArray<gPoints> mFillpts = new vdArray<gPoints>();
        public Vertexes VertexList { get; set; } = new Vertexes();
        protected override void GetBounds(Box box) { foreach (Vertex v in VertexList) box.AddPoint(v); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            render.DrawPLine(this, VertexList.ToGPoints());
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { foreach (Vertex v in VertexList) v.CopyFrom(mat.Transform(v)); }
    }

    /// <summary>A set of outlines (each a chain of curves) combined into one hatch.</summary>
    [Serializable]
    public class vdPolyhatch : vdFigure, IvdHatchFigure
    {
        vdHatchProperties mHatchProperties;
        public vdCurvesCollection PolyCurves { get; } = new vdCurvesCollection();
        /// <summary>A hatch whose one outline is a closed polyline through the vertexes.</summary>
        public static vdPolyhatch CreateHatchedPolyline(Vertexes vertexes)
        {
            vdPolyhatch h = new vdPolyhatch();
            vdPolyline pl = new vdPolyline { VertexList = vertexes, Flag = VdConstPlineFlag.PlFlagCLOSE };
            vdCurves c = new vdCurves();
            c.AddItem(pl);
            h.PolyCurves.AddItem(c);
            return h;
        }
        public double Thickness { get; set; }
        public vdHatchProperties HatchProperties
        {
            get { return mHatchProperties; }
            set { mHatchProperties = value; if (value != null) { value.SetUnRegisterDocument(Document); value.InternalSetOwner(this); } }
        }
        protected override void GetBounds(Box box)
        {
            foreach (vdCurves cs in PolyCurves) foreach (vdCurve c in cs) box.AddBox(c.BoundingBox);
        }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            if (mHatchProperties != null) mHatchProperties.FillRegion(render);
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { foreach (vdCurves cs in PolyCurves) foreach (vdCurve c in cs) c.Transformby(mat); }
    }

    /// <summary>A view of the model space placed on a paper layout.</summary>
    [Serializable]
    public class vdViewport : vdFigure
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        protected override void GetBounds(Box box) { box.AddPoint(Center + new gPoint(-Width / 2, -Height / 2)); box.AddPoint(Center + new gPoint(Width / 2, Height / 2)); }
        public override vdRender.DrawStatus Draw(vdRender render) { return vdRender.DrawStatus.Successed; }
        public override void Transformby(Matrix mat) { Center = mat.Transform(Center); }
    }
}

namespace MiviTro.Professional.vdCollections
{
    /// <summary>A chain of curves forming one outline of a hatch.</summary>
    [Serializable]
    public class vdCurves : vdGenericCollection<vdFigures.vdCurve>
    {
        public bool Deleted { get; set; }
        public ClippingOperation Operation { get; set; } = ClippingOperation.XOr;
        /// <summary>True when the chain closes (its last point meets its first) within equality.</summary>
        public bool IsHatchValid(double equality)
        {
            if (Count == 0) return false;
            MiviTro.Geometry.gPoints first = this[0].GetSamplePoints(), last = this[Count - 1].GetSamplePoints();
            return first.Count > 0 && last.Count > 0 && first[0].AreEqual(last[last.Count - 1], equality);
        }
    }

    [Serializable]
    public class vdCurvesCollection : vdGenericCollection<vdCurves> { }
}
