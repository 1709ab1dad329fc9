// Stand-in: the core of the CAD component is not in the commit. A render that turns what is drawn
// on it into figures (polylines, filled polylines, texts) instead of pixels.
using System;
using System.Drawing;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Render
{
    public partial class GetEntitiesRender : vdRender
    {
        public GetEntitiesRender(object owner) { OwnerObject = owner; }
        /// <summary>The figures made so far.</summary>
        public vdEntities Entities { get; } = new vdEntities();
        /// <summary>The figure whose layer, colour and line type the made figures take.</summary>
        public vdFigure MatchPropertiesFigure { get; set; }

        public override void StartDraw(bool clear) { if (clear) Entities.RemoveAll(); base.StartDraw(clear); }
        public void MatchProperties(vdRender render)
        {
            if (render == null) return;
            Palette = render.Palette; BkColor = render.BkColor; PixelArea = render.PixelArea; ViewCenter = render.ViewCenter; ViewSize = render.ViewSize;
        }

        T Made<T>(T fig) where T : vdFigure
        {
            if (MatchPropertiesFigure != null) fig.MatchProperties(MatchPropertiesFigure, MatchPropertiesFigure.Document);
            fig.PenColor = new vdColor(PenStyle.color);
            Entities.AddItem(fig);
            return fig;
        }
        gPoints World(gPoints pts) { return CurrentMatrix.Transform(pts, false); }

        public override void DrawPLine(object sender, gPoints points)
        {
            if (points == null || points.Count < 2) return;
            vdPolyline pl = new vdPolyline();
            Made(pl).VertexList = new Vertexes(World(points));
        }
        public override void FillPolygons(object sender, vdArray<gPoints> outlines)
        {
            foreach (gPoints o in outlines)
            {
                if (o.Count < 3) continue;
                vdPolyline pl = Made(new vdPolyline());
                pl.VertexList = new Vertexes(World(o));
                pl.Flag = VdConstPlineFlag.PlFlagCLOSE;
                pl.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            }
        }
        public override void DrawHatchLines(object sender, vdArray<gPoints> outlines, grPatternLines lines, gPoint origin) { FillPolygons(sender, outlines); }
        public override void DrawText(object sender, string text, gPoint baseLineStart, double height, double rotation, double widthFactor, string fontName)
        {
            vdText t = Made(new vdText());
            t.TextString = text; t.InsertionPoint = CurrentMatrix.Transform(baseLineStart); t.Height = height * CurrentMatrixScale();
            t.Rotation = rotation + CurrentMatrix.RotationZ; t.WidthFactor = widthFactor;
        }
        public override void DrawPoint(object sender, gPoint point) { Made(new vdPoint()).InsertionPoint = CurrentMatrix.Transform(point); }
    }
}
