// Stand-in: the core of the CAD component is not in the commit. More render types the slice names:
// lights, text extras, the background mask of texts, flags of the drawing primitives and of the
// OpenGL engine (which is not part of this stand-in); they hold values only.
using System;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Render
{
    /// <summary>The view properties a render exposes to figures.</summary>
    public interface IvdRenderViewProperties { }
    /// <summary>A light the renderer lights the scene with.</summary>
    public interface IRenderingLight
    {
        bool Enable { get; }
        bool ApplyShadow { get; }
    }
    [Flags] public enum PolylineFlag { None = 0 }
    public enum PolygonType { Polygon = 0 }
    public enum PSFillStyleFlag { UseObject = 0 }

    /// <summary>The extra drawing data of a text: oblique angle and the over/under/centre lines.</summary>
    public partial class grTextStyleExtra
    {
        [Flags] public enum TextLineFlags { None = 0, UnderLine = 1, OverLine = 2, CenterLine = 4 }
        public const double DefaultObliquingAngle = 0.0;
        public double ObliqueAngle = DefaultObliquingAngle;
        public TextLineFlags TextLine;
        public bool Bold, Italic;
    }

    /// <summary>The background mask of a text: whether it is filled, its colour, offset and border.</summary>
    [Serializable]
    public partial class BkMask
    {
        vdColor mColor, mBorderColor;
        public bool IsValid;
        public bool IsBorderValid;
        public VdConstLineWeight BorderPenWidth = VdConstLineWeight.LW_BYLAYER;
        public double Offset = 1.5;
        /// <summary>The fill colour; the document background when none was set.</summary>
        public vdColor GetColor(vdFigure fig) { return mColor ?? new vdColor(vdColor.ColorType.Background); }
        public void SetColor(vdColor color) { mColor = color; }
        /// <summary>The border colour; the figure's pen when none was set.</summary>
        public vdColor GetBorderColor(vdFigure fig) { return mBorderColor ?? (fig == null ? new vdColor() : fig.PenColor); }
        public void SetBorderColor(vdColor color) { mBorderColor = color; }
        public BkMask Clone() { BkMask b = (BkMask)MemberwiseClone(); b.mColor = mColor == null ? null : mColor.Clone(); b.mBorderColor = mBorderColor == null ? null : mBorderColor.Clone(); return b; }
    }

    /// <summary>The primitives a document is drawn as (the exporter is not part of this stand-in: it gives none).</summary>
    public static partial class PrimitivesExport
    {
        public static RenderFormats.PrimitiveRender3d.PrimitivesRender Export(vdDocument document, RenderFormats.PrimitiveRender3d.DrawFlags flags) { return new RenderFormats.PrimitiveRender3d.PrimitivesRender(); }
    }
}

/// <summary>The flags of the OpenGL engine, which is not part of this stand-in.</summary>
public static partial class vdglTypes
{
    [Flags] public enum ScanFlag { NONE = 0, OSNAPS = 1, TOOLTIP = 2 }
    public enum COLOR_MIX { Visible = 0 }
}

namespace RenderFormats
{
    using System.Collections.Generic;
    using MiviTro.Generics;
    using MiviTro.Render;

    /// <summary>A render that writes PDF; the writer is not part of this stand-in, so nothing is written.</summary>
    public partial class PdfRender : RenderFormat
    {
        public PdfRender() { }
        public PdfRender(bool pdfA, bool compress) { }
        public string DefaultNavigationPane { get; set; } = "";
    }

    /// <summary>The drawing of a document as lists of triangles and meshes per pen.</summary>
    public partial class PrimitiveRender3d : RenderFormat
    {
        [Flags] public enum DrawFlags { None = 0 }
        public class Primitive { }
        /// <summary>A triangle: its points and texture points.</summary>
        public class TRIANGLE : Primitive { public gPoint p1 = new gPoint(), p2 = new gPoint(), p3 = new gPoint(), tp1 = new gPoint(), tp2 = new gPoint(), tp3 = new gPoint(); }
        /// <summary>A mesh: vertexes, faces of five entries (four 1-based indexes and a closing one) and texture coordinates.</summary>
        public class MESH : Primitive
        {
            public gPoints VertexList = new gPoints();
            public Int32Array FaceList = new Int32Array();
            public DoubleArray textureCoords = new DoubleArray();
            public MiviTro.Geometry.Matrix object2view = new MiviTro.Geometry.Matrix();
            /// <summary>Gives every vertex texture coordinates (u, v) when it has none.</summary>
            public void EnsureTextures() { while (textureCoords.Count < VertexList.Count * 2) textureCoords.AddItem(0); }
        }
        /// <summary>The pen of a list of primitives: its colour, transparency and material image.</summary>
        public class PrimitivePenStyle
        {
            public System.Drawing.Color color = System.Drawing.Color.White;
            public byte alpha = 255;
            public double Transparency;
            public MiviTro.Geometry.Matrix MaterialMatrix = new MiviTro.Geometry.Matrix();
            public PrimitiveImage MaterialImage;
        }
        /// <summary>A material image of a pen.</summary>
        public class PrimitiveImage
        {
            public System.Drawing.Image Image;
            public bool IsValid() { return Image != null; }
            public byte[] GetImageBytes() { using (System.IO.MemoryStream m = new System.IO.MemoryStream()) { Image.Save(m, System.Drawing.Imaging.ImageFormat.Png); return m.ToArray(); } }
            public void Save(string fileName) { Image.Save(fileName); }
            public void Save(string fileName, System.Drawing.Imaging.ImageFormat format) { Image.Save(fileName, format); }
        }
        public class PenStylePrimitiveObjects
        {
            public PrimitivePenStyle penstyle = new PrimitivePenStyle();
            public List<Primitive> items = new List<Primitive>();
        }
        public partial class PrimitivesRender
        {
            public List<PenStylePrimitiveObjects> items = new List<PenStylePrimitiveObjects>();
        }
    }
}
