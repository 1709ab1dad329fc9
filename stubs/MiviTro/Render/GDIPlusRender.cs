// Stand-in: the core of the CAD component is not in the commit. The plain GDI+ painter of the
// framed control: lines, fills, hatch lines, text, points and images on a Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using MiviTro.Generics;
using MiviTro.Geometry;

namespace MiviTro.Render
{
    public partial class GDIPlusRender : vdRender
    {
        readonly Stack<Region> mClipRegions = new Stack<Region>();

        /// <summary>A render painting on graphics (null: the caller gives the Graphics later, through graphics).</summary>
        public GDIPlusRender(Graphics graphics)
        {
            this.graphics = graphics;
        }
        public override Graphics graphics
        {
            get { return base.graphics; }
            set { base.graphics = value; if (value != null) { value.SmoothingMode = SmoothingMode.AntiAlias; DpiY = value.DpiY; } }
        }
        public Graphics Graphics { get { return graphics; } }
        Graphics mGraphics { get { return graphics; } }

        Pen CreatePen()
        {
            float w = Math.Max(1f, PenStyle.GetPixelWidth(this));
            Pen pen = new Pen(SystemPenColor, w);
            LineType lt = PenStyle.LineType;
            if (lt != null && !lt.IsSolid)
            {
                List<float> dash = new List<float>();
                foreach (double d in lt.Segments)
                {
                    double px = lt.IsDpi ? Math.Abs(d) : Math.Abs(d) * PenStyle.LineTypeScale / PixelSize;
                    dash.Add((float)Math.Max(1.0, px / w));
                }
                if (dash.Count % 2 == 1) dash.Add(dash[dash.Count - 1]);
                if (dash.Count >= 2) pen.DashPattern = dash.ToArray();
            }
            return pen;
        }
        PointF[] ToPixels(gPoints pts)
        {
            PointF[] r = new PointF[pts.Count];
            for (int i = 0; i < pts.Count; i++) r[i] = Clamp(ToPixel(pts[i]));
            return r;
        }
        /// <summary>Keeps far-off points within what GDI+ can draw.</summary>
        static PointF Clamp(PointF p) { return new PointF(Math.Max(-1e6f, Math.Min(1e6f, p.X)), Math.Max(-1e6f, Math.Min(1e6f, p.Y))); }
        GraphicsPath OutlinePath(vdArray<gPoints> outlines)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            foreach (gPoints o in outlines) if (o.Count > 2) path.AddPolygon(ToPixels(o));
            return path;
        }

        public override void DrawPLine(object sender, gPoints points)
        {
            if (points == null || points.Count < 2) return;
            using (Pen pen = CreatePen()) mGraphics.DrawLines(pen, ToPixels(points));
        }
        public override void FillPolygons(object sender, vdArray<gPoints> outlines)
        {
            using (GraphicsPath path = OutlinePath(outlines))
            using (SolidBrush b = new SolidBrush(SystemPenColor))
                mGraphics.FillPath(b, path);
        }
        public override void DrawHatchLines(object sender, vdArray<gPoints> outlines, grPatternLines lines, gPoint origin)
        {
            Box box = new Box();
            foreach (gPoints o in outlines) box.AddBox(o.GetBox());
            if (box.IsEmpty) return;
            using (GraphicsPath path = OutlinePath(outlines))
            using (Pen pen = new Pen(SystemPenColor, 1f))
            {
                GraphicsState state = mGraphics.Save();
                mGraphics.SetClip(path, CombineMode.Intersect);
                foreach (grPatternLine l in lines) DrawFamily(pen, l, origin, box);
                mGraphics.Restore(state);
            }
        }
        void DrawFamily(Pen pen, grPatternLine l, gPoint origin, Box box)
        {
            double dx = Math.Cos(l.Angle), dy = Math.Sin(l.Angle), nx = -dy, ny = dx;
            double spacing = l.OffsetX * nx + l.OffsetY * ny, shift = l.OffsetX * dx + l.OffsetY * dy;
            double ox = origin.x + l.OriginX, oy = origin.y + l.OriginY;
            gPoint[] corners = { box.Min, box.Max, new gPoint(box.Min.x, box.Max.y), new gPoint(box.Max.x, box.Min.y) };
            double nMin = double.MaxValue, nMax = double.MinValue, tMin = double.MaxValue, tMax = double.MinValue;
            foreach (gPoint c in corners)
            {
                double n = (c.x - ox) * nx + (c.y - oy) * ny, t = (c.x - ox) * dx + (c.y - oy) * dy;
                nMin = Math.Min(nMin, n); nMax = Math.Max(nMax, n); tMin = Math.Min(tMin, t); tMax = Math.Max(tMax, t);
            }
            if (Math.Abs(spacing) < 1e-12 || Math.Abs(spacing) / PixelSize < 1.5 || (nMax - nMin) / Math.Abs(spacing) > 4000) return;
            double patLen = 0;
            foreach (double d in l.Dashes) patLen += Math.Abs(d);
            int k0 = (int)Math.Floor(Math.Min(nMin / spacing, nMax / spacing)), k1 = (int)Math.Ceiling(Math.Max(nMin / spacing, nMax / spacing));
            for (int k = k0; k <= k1; k++)
            {
                double bx = ox + k * l.OffsetX, by = oy + k * l.OffsetY, phase = k * shift;
                double a = tMin - k * shift - 1, b = tMax - k * shift + 1;
                if (patLen <= 0 || patLen / PixelSize < 2) { Segment(pen, bx, by, dx, dy, a, b); continue; }
                double t = Math.Floor(a / patLen) * patLen;
                while (t < b)
                {
                    foreach (double d in l.Dashes)
                    {
                        double len = Math.Abs(d);
                        if (d >= 0) Segment(pen, bx, by, dx, dy, t, t + Math.Max(len, PixelSize));
                        t += len;
                    }
                }
            }
        }
        void Segment(Pen pen, double bx, double by, double dx, double dy, double t1, double t2)
        {
            mGraphics.DrawLine(pen, Clamp(ToPixel(new gPoint(bx + dx * t1, by + dy * t1))), Clamp(ToPixel(new gPoint(bx + dx * t2, by + dy * t2))));
        }

        public override void DrawText(object sender, string text, gPoint baseLineStart, double height, double rotation, double widthFactor, string fontName)
        {
            PointF p = ToPixel(baseLineStart);
            float px = (float)(height * CurrentMatrixScale() / PixelSize);
            if (px < 1f || px > 5000f) return;
            using (Font font = new Font(string.IsNullOrEmpty(fontName) || fontName.EndsWith(".shx", StringComparison.OrdinalIgnoreCase) ? "Arial" : System.IO.Path.GetFileNameWithoutExtension(fontName), px / 0.72f, GraphicsUnit.Pixel))
            using (SolidBrush b = new SolidBrush(SystemPenColor))
            {
                float ascent = font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
                GraphicsState state = mGraphics.Save();
                mGraphics.TranslateTransform(p.X, p.Y);
                mGraphics.RotateTransform((float)(-Globals.RadiansToDegrees(rotation + CurrentMatrix.RotationZ)));
                mGraphics.ScaleTransform((float)Math.Max(0.01, widthFactor), 1f);
                mGraphics.DrawString(text, font, b, 0, -ascent, StringFormat.GenericTypographic);
                mGraphics.Restore(state);
            }
        }
        public override void DrawPoint(object sender, gPoint point)
        {
            PointF p = ToPixel(point);
            using (SolidBrush b = new SolidBrush(SystemPenColor)) mGraphics.FillRectangle(b, p.X - 1.5f, p.Y - 1.5f, 3f, 3f);
        }
        public override void DrawImage(object sender, Image image, gPoint lowerLeft, double width, double height)
        {
            PointF a = ToPixel(lowerLeft), c = ToPixel(lowerLeft + new gPoint(width, height));
            mGraphics.DrawImage(image, RectangleF.FromLTRB(Math.Min(a.X, c.X), Math.Min(a.Y, c.Y), Math.Max(a.X, c.X), Math.Max(a.Y, c.Y)));
        }

        public override bool PushClipPolygon(gPoints outline)
        {
            base.PushClipPolygon(outline);
            mClipRegions.Push(mGraphics.Clip);
            using (GraphicsPath path = new GraphicsPath()) { if (outline.Count > 2) path.AddPolygon(ToPixels(outline)); mGraphics.SetClip(path, CombineMode.Intersect); }
            return true;
        }
        public override void PopClipPolygon()
        {
            base.PopClipPolygon();
            if (mClipRegions.Count > 0) mGraphics.Clip = mClipRegions.Pop();
        }
    }
}
