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
    public partial class vdDimension : vdFigure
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
    public partial class vdImage : vdFigure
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
    public partial class vdLight : vdFigure, INamedObject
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
    public partial class vdMultiline : vdFigure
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
    public partial class vdPolyhatch : vdFigure, IvdHatchFigure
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

    /// <summary>A mesh of faces: the vertexes and, per face, four 1-based vertex indexes (negative: hidden edge) and a closing -1.</summary>
    [Serializable]
    public partial class vdPolyface : vdFigure
    {
        public vdPolyface() { }
        public vdPolyface(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public gPoints VertexList { get; set; } = new gPoints();
        public Int32Array FaceList { get; set; } = new Int32Array();
        /// <summary>Texture coordinates (u, v per vertex).</summary>
        public DoubleArray TexCoords { get; set; } = new DoubleArray();
        public PolyFaceFlags Flag { get; set; }
        public vdArray<vdMappedImage> MappedImages { get; } = new vdArray<vdMappedImage>();
        /// <summary>The colours of the vertexes (when IsIndexed).</summary>
        public vdGradientColors GradientColors { get; } = new vdGradientColors();
        /// <summary>Orders the faces by their first vertex index.</summary>
        public void SortFaceList()
        {
            System.Collections.Generic.List<int[]> faces = new System.Collections.Generic.List<int[]>();
            for (int i = 0; i + 4 < FaceList.Count; i += 5) faces.Add(new[] { FaceList[i], FaceList[i + 1], FaceList[i + 2], FaceList[i + 3], FaceList[i + 4] });
            faces.Sort((a, b) => Math.Abs(a[0]).CompareTo(Math.Abs(b[0])));
            FaceList.RemoveAll();
            foreach (int[] f in faces) foreach (int v in f) FaceList.AddItem(v);
        }
        protected override void GetBounds(Box box) { foreach (gPoint p in VertexList) box.AddPoint(p); }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (!IsVisible()) return vdRender.DrawStatus.Successed;
            render.PushFigure(this);
            for (int i = 0; i + 4 < FaceList.Count; i += 5)
            {
                gPoints f = new gPoints();
                for (int j = 0; j < 4; j++) { int k = Math.Abs(FaceList[i + j]) - 1; if (k >= 0 && k < VertexList.Count) f.Add(VertexList[k]); }
                if (f.Count > 0) { f.Add(f[0]); render.DrawPLine(this, f); }
            }
            render.PopFigure();
            return vdRender.DrawStatus.Successed;
        }
        public override void Transformby(Matrix mat) { for (int i = 0; i < VertexList.Count; i++) VertexList[i] = mat.Transform(VertexList[i]); }
    }

    [Flags] public enum PolyFaceFlags { None = 0, MultiTexture = 1 }
    /// <summary>Colours given per vertex.</summary>
    public class vdGradientColors
    {
        readonly System.Collections.Generic.Dictionary<int, System.Drawing.Color> mColors = new System.Collections.Generic.Dictionary<int, System.Drawing.Color>();
        public bool IsIndexed { get; set; }
        public void SetAt(int index, System.Drawing.Color color) { mColors[index] = color; }
    }

    /// <summary>A view of the model space placed on a paper layout.</summary>
    [Serializable]
    public partial class vdViewport : vdFigure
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
    public partial class vdCurves : vdGenericCollection<vdFigures.vdCurve>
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
    public partial class vdCurvesCollection : vdGenericCollection<vdCurves> { }
}
