// Stand-in: the core of the CAD component is not in the commit. The drawing data of a hatch: its
// outlines, how they combine, and the pattern of lines (or a solid fill) drawn inside them.
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Geometry.GpcWrapper;

namespace MiviTro.Render
{
    /// <summary>One family of parallel hatch lines: angle (radians), a point on the first line, the offset to the next line and the dashes.</summary>
    [Serializable]
    public partial class grPatternLine
    {
        public double Angle, OriginX, OriginY, OffsetX, OffsetY;
        public List<double> Dashes = new List<double>();
        public grPatternLine() { }
        public grPatternLine(double angleDeg, double offset)
        {
            Angle = Globals.DegreesToRadians(angleDeg);
            OffsetX = -offset * Math.Sin(Angle); OffsetY = offset * Math.Cos(Angle);
        }
        public grPatternLine Clone() { grPatternLine p = (grPatternLine)MemberwiseClone(); p.Dashes = new List<double>(Dashes); return p; }
    }

    [Serializable]
    public partial class grPatternLines : List<grPatternLine>
    {
        /// <summary>Rotates the lines by rotation (radians) about the origin and scales them by scale.</summary>
        public void Transform(double rotation, double scale)
        {
            double c = Math.Cos(rotation), s = Math.Sin(rotation);
            foreach (grPatternLine l in this)
            {
                l.Angle += rotation;
                double ox = l.OriginX, oy = l.OriginY, dx = l.OffsetX, dy = l.OffsetY;
                l.OriginX = (ox * c - oy * s) * scale; l.OriginY = (ox * s + oy * c) * scale;
                l.OffsetX = (dx * c - dy * s) * scale; l.OffsetY = (dx * s + dy * c) * scale;
                for (int i = 0; i < l.Dashes.Count; i++) l.Dashes[i] *= scale;
            }
        }
        public grPatternLines Clone() { grPatternLines r = new grPatternLines(); foreach (grPatternLine l in this) r.Add(l.Clone()); return r; }
    }

    /// <summary>The lines of a pattern; the built-in kinds below fill themselves in.</summary>
    [Serializable]
    public partial class grPattern
    {
        public grPatternLines _patterns = new grPatternLines();
        public grPattern() { }
        public grPattern(grPatternLines lines) { _patterns = lines; }
    }
    public partial class grPatternSolid : grPattern { }
    public partial class grPatternInvisible : grPattern { }
    public partial class grPatternSingle : grPattern { public grPatternSingle() { _patterns.Add(new grPatternLine(45, 1)); } }
    public partial class grPatternDouble : grPattern { public grPatternDouble() { _patterns.Add(new grPatternLine(45, 1)); _patterns.Add(new grPatternLine(135, 1)); } }
    public partial class grPatternBDiagonal : grPattern { public grPatternBDiagonal() { _patterns.Add(new grPatternLine(135, 1)); } }
    public partial class grPatternFDiagonal : grPattern { public grPatternFDiagonal() { _patterns.Add(new grPatternLine(45, 1)); } }
    public partial class grPatternCross : grPattern { public grPatternCross() { _patterns.Add(new grPatternLine(0, 1)); _patterns.Add(new grPatternLine(90, 1)); } }
    public partial class grPatternDiagCross : grPattern { public grPatternDiagCross() { _patterns.Add(new grPatternLine(45, 1)); _patterns.Add(new grPatternLine(135, 1)); } }
    public partial class grPatternHorizontal : grPattern { public grPatternHorizontal() { _patterns.Add(new grPatternLine(0, 1)); } }
    public partial class grPatternVertical : grPattern { public grPatternVertical() { _patterns.Add(new grPatternLine(90, 1)); } }

    /// <summary>A polyline of the drawing data.</summary>
    public partial class grPLine
    {
        public gPoints Points = new gPoints();
        public grPLine() { }
        public grPLine(gPoints points) { Points = points; }
    }

    public partial class grHatch
    {
        public vdArray<grPLine> Childs = new vdArray<grPLine>();
        public vdArray<ClippingOperation> operationFlag = new vdArray<ClippingOperation>();
        public grPattern _pattern;
        public gPoint Origin;
        public vdRender.HatchingMethod HatchMode;

        public void Empty() { Childs.RemoveAll(); operationFlag.RemoveAll(); }
        public Box GetBoundingBox()
        {
            Box b = new Box();
            foreach (grPLine l in Childs) b.AddBox(l.Points.GetBox());
            return b;
        }
        /// <summary>The outlines; the stand-in does not clip them against each other (they fill even-odd).</summary>
        public vdArray<gPoints> GetOutlineCountours(int curveResolution, double pixelSize)
        {
            vdArray<gPoints> r = new vdArray<gPoints>();
            foreach (grPLine l in Childs) r.AddItem(l.Points);
            return r;
        }
        public vdArray<gPoints> GetSubPolygons(int curveResolution, double pixelSize) { return GetOutlineCountours(curveResolution, pixelSize); }
        public bool Is2D(double equality)
        {
            foreach (grPLine l in Childs) foreach (gPoint p in l.Points) if (Math.Abs(p.z) > equality) return false;
            return true;
        }
        /// <summary>True when the hatch is drawn as a solid fill (no pattern lines).</summary>
        public bool IsDrawSolid(vdRender render) { return _pattern == null || _pattern is grPatternSolid; }
        public Rectangle GetViewRectangle(vdRender render)
        {
            Box b = GetBoundingBox();
            if (b.IsEmpty) return Rectangle.Empty;
            PointF p1 = render.ToPixel(b.Min), p2 = render.ToPixel(b.Max);
            return Rectangle.FromLTRB((int)Math.Min(p1.X, p2.X), (int)Math.Min(p1.Y, p2.Y), (int)Math.Max(p1.X, p2.X) + 1, (int)Math.Max(p1.Y, p2.Y) + 1);
        }
        /// <summary>Fills the outlines solid, or draws the pattern lines inside them.</summary>
        public vdRender.DrawStatus Draw(object owner, vdRender render)
        {
            if (Childs.Count == 0 || _pattern is grPatternInvisible) return vdRender.DrawStatus.Successed;
            vdArray<gPoints> outlines = GetOutlineCountours(0, 0);
            if (IsDrawSolid(render)) render.FillPolygons(owner, outlines);
            else render.DrawHatchLines(owner, outlines, _pattern._patterns, Origin ?? new gPoint());
            return vdRender.DrawStatus.Successed;
        }
    }
}
