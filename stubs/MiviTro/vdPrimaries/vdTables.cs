// Stand-in: the core of the CAD component is not in the commit. The named table objects a document
// keeps (layers, line types, text styles, hatch patterns, dimension and multiline styles, images,
// groups, proxy classes), holding their values only.
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Geometry;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>A table object known by its name.</summary>
    [Serializable]
    public abstract partial class vdNamedPrimary : vdPrimary, INamedObject
    {
        string mName = "";
        public virtual string Name { get { return mName; } set { mName = value ?? ""; } }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdNamedPrimary f = _from as vdNamedPrimary;
            if (f != null) mName = f.mName;
        }
        public override string ToString() { return Name; }
    }

    [Serializable]
    public partial class vdLayer : vdNamedPrimary
    {
        vdColor mPenColor = new vdColor { ColorIndex = 6 };
        public vdLayer() { }
        public vdLayer(vdDocument doc) { SetUnRegisterDocument(doc); }
        public vdLayer(vdDocument doc, string name) : this(doc) { Name = name; }
        public vdColor PenColor { get { return mPenColor; } set { mPenColor = value ?? new vdColor { ColorIndex = 6 }; } }
        vdLineType mLineType;
        /// <summary>The line type of the layer's figures; the document's Solid one until another is given.</summary>
        public vdLineType LineType { get { return mLineType ?? (Document == null ? null : Document.LineTypes.FindName("Solid")); } set { mLineType = value; } }
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.LW_DEFAULT;
        public bool Frozen { get; set; }
        public bool Lock { get; set; }
        public bool _LayerOff { get; set; }
        /// <summary>True when some figure of the document is on the layer (the document answers).</summary>
        public bool IsUsed { get { return Document != null && Document.IsLayerUsed(this); } }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdLayer f = _from as vdLayer;
            if (f == null) return;
            mPenColor = f.mPenColor.Clone(); LineWeight = f.LineWeight; Frozen = f.Frozen; Lock = f.Lock; _LayerOff = f._LayerOff;
            LineType = f.LineType == null ? null : thisdocument != null ? thisdocument.LineTypes.FindName(f.LineType.Name) ?? f.LineType : f.LineType;
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            args.AddItem(LineType);
        }
    }

    [Serializable]
    public partial class vdLineType : vdNamedPrimary
    {
        /// <summary>Dash lengths: positive drawn, negative gap, zero a dot.</summary>
        public vdLinetypeSegments Segments = new vdLinetypeSegments();
        public vdLineType() { }
        public vdLineType(vdDocument doc) { SetUnRegisterDocument(doc); }
        public vdLineType(vdDocument doc, string name) : this(doc) { Name = name; }
        public string Description { get; set; } = "";
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdLineType f = _from as vdLineType;
            if (f == null) return;
            Description = f.Description; Segments = new vdLinetypeSegments(); Segments.AddRange(f.Segments);
        }
    }

    [Serializable]
    public partial class vdTextstyle : vdNamedPrimary
    {
        public vdTextstyle() { }
        public vdTextstyle(vdDocument doc) { SetUnRegisterDocument(doc); }
        public string FontFile { get; set; } = "Arial";
        public double Height { get; set; }
        public double WidthFactor { get; set; } = 1.0;
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdTextstyle f = _from as vdTextstyle;
            if (f == null) return;
            FontFile = f.FontFile; Height = f.Height; WidthFactor = f.WidthFactor;
        }
    }

    /// <summary>
    /// A hatch pattern: families of parallel lines, as in a .pat file.
    /// </summary>
    [Serializable]
    public partial class vdHatchPattern : vdNamedPrimary
    {
        public grPatternLines PatternLines = new grPatternLines();
        public string Description { get; set; } = "";
        public vdHatchPattern() { }
        public vdHatchPattern(vdDocument doc) { SetUnRegisterDocument(doc); }

        /// <summary>The drawing data of the pattern (its lines as they are now).</summary>
        internal grPattern mgrPattern { get { return Name.Equals("SOLID", StringComparison.OrdinalIgnoreCase) ? new grPatternSolid() : new grPattern(PatternLines); } }
        /// <summary>Rotates the lines by rotation (radians) and scales them by scale.</summary>
        public void Transform(double rotation, double scale) { PatternLines.Transform(rotation, scale); }
        public void CopyFrom(vdHatchPattern from)
        {
            Name = from.Name; Description = from.Description;
            PatternLines = from.PatternLines.Clone();
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdHatchPattern f = _from as vdHatchPattern;
            if (f != null) CopyFrom(f);
        }
    }

    [Serializable]
    public partial class vdDimstyle : vdNamedPrimary
    {
        public vdDimstyle() { }
        public vdDimstyle(vdDocument doc) { SetUnRegisterDocument(doc); }
    }

    [Serializable]
    public partial class vdMultilineStyle : vdNamedPrimary
    {
        public vdMultilineStyle() { }
        public vdMultilineStyle(vdDocument doc) { SetUnRegisterDocument(doc); }
    }

    /// <summary>An image file a document refers to by name.</summary>
    [Serializable]
    public partial class vdImageDef : vdNamedPrimary
    {
        Image mImage;
        public vdImageDef() { }
        public vdImageDef(vdDocument doc) { SetUnRegisterDocument(doc); }
        public string FileName { get; set; } = "";
        /// <summary>The image, loaded from FileName on first use; null when it cannot be read.</summary>
        public Image Image
        {
            get
            {
                if (mImage == null && System.IO.File.Exists(FileName)) try { mImage = Image.FromFile(FileName); } catch { }
                return mImage;
            }
            set { mImage = value; }
        }
        public bool IsImageValid() { return Image != null; }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdImageDef f = _from as vdImageDef;
            if (f != null) { FileName = f.FileName; mImage = f.mImage; }
        }
    }

    /// <summary>A named set of figures.</summary>
    [Serializable]
    public partial class vdGroup : vdNamedPrimary, System.Collections.Generic.IEnumerable<vdFigure>
    {
        readonly List<vdFigure> mItems = new List<vdFigure>();
        public vdGroup() { }
        public vdGroup(vdDocument doc) { SetUnRegisterDocument(doc); }
        public string Description { get; set; } = "";
        public bool Selectable { get; set; } = true;
        public int Count { get { return mItems.Count; } }
        public vdFigure this[int index] { get { return mItems[index]; } }
        /// <summary>Draws the outline of the group's extent.</summary>
        public void DrawBoundingBoxView(vdRender render)
        {
            Box b = new Box();
            foreach (vdFigure f in mItems) b.AddBox(f.BoundingBox);
            if (b.IsEmpty) return;
            gPoints p = new gPoints();
            p.Add(b.Min); p.Add(new gPoint(b.Max.x, b.Min.y)); p.Add(b.Max); p.Add(new gPoint(b.Min.x, b.Max.y)); p.Add(b.Min);
            render.DrawPLine(this, p);
        }
        public void AddItem(vdFigure fig)
        {
            if (fig == null || mItems.Contains(fig)) return;
            mItems.Add(fig);
            fig.BelongsTo.Add(this);
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdGroup f = _from as vdGroup;
            if (f != null) { Description = f.Description; Selectable = f.Selectable; }
        }
    }

    /// <summary>The record of a class of objects the document holds without knowing them.</summary>
    [Serializable]
    public partial class vdProxyClass : vdPrimary
    {
        public string CommonName { get; set; } = "";
        public object Clone() { vdProxyClass p = new vdProxyClass(); p.CommonName = CommonName; return p; }
    }
}
