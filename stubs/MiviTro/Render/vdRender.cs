// Stand-in: the core of the CAD component is not in the commit. The render the figures draw on: the
// view (world to pixel), the stacks of matrices, pens and clip outlines, and the drawing primitives.
// This base draws nothing; GDIPlusRender paints with GDI+ and GetEntitiesRender collects figures.
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;
using Matrix = MiviTro.Geometry.Matrix;

namespace MiviTro.Render
{
    public partial class vdRender
    {
        public enum DrawStatus { Successed = 0, Failed = 1, Break = 2 }
        public enum DisplayMode { SCREEN = 0, SCREEN_ACTION = 1, PRINT_MAX = 3, SCREEN_BITMAP_PIXEL_FORMAT = 5 }
        public enum Mode { Wire2d = 0, Wire3d = 1, Hide = 2, Shade = 3, Render = 4, Wire2dGdiPlus = 5 }
        public Mode RenderMode { get; set; }
        public VdConstPerspectiveMod PerspectiveMod { get; set; }
        /// <summary>The section clips applied (none in this stand-in).</summary>
        public object SectionClips { get; private set; }
        public void ClearAllSectionClips() { SectionClips = null; }
        public void ApplySectionClips(object sections) { SectionClips = sections; }
        public void TestTimerEvent() { }
        public MiviTro.WinMessages.MessageManager.BreakMessageMethod BreakOnMessage { get; set; }
        public bool Started { get; private set; }
        public virtual void StartDraw(bool clear) { Started = true; }
        public virtual void EndDraw() { Started = false; }
        bool mScreenMode;
        /// <summary>Sets whether the render draws on the screen; returns the previous value.</summary>
        public bool SetScreenMode(bool screen) { bool old = mScreenMode; mScreenMode = screen; return old; }
        /// <summary>Pushes a pen of the colour and width (drawing units).</summary>
        public void PushPenstyle(Color color, double width, LineType linetype)
        {
            vdGdiPenStyle p = new vdGdiPenStyle(color, 255);
            p.SetStdWidth(width);
            if (linetype != null) p.LineType = linetype;
            PushPenstyle(p);
        }
        /// <summary>Sets the Graphics for fast drawing.</summary>
        public static void PrepareGraphicsHighSpeed(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
        }
        public enum HatchingMethod { None = 0, Linear = 1, SolidFill2d = 2 }
        public enum GridDrawingStyle { Line = 0 }
        public enum VdConstPerspectiveMod { PerspectOFF = 0, PerspectON = 1 }

        readonly Stack<Matrix> mMatrices = new Stack<Matrix>();
        readonly Stack<vdGdiPenStyle> mPens = new Stack<vdGdiPenStyle>();
        readonly Stack<gPoints> mClips = new Stack<gPoints>();

        public vdRender()
        {
            mPens.Push(new vdGdiPenStyle(Color.White, 255));
        }

        public vdRenderGlobalProperties GlobalProperties { get; set; } = new vdRenderGlobalProperties();
        public vdGdiPenStyles Palette { get; set; }
        public Color BkColor { get; set; } = Color.Black;
        /// <summary>The colour figures of the foreground colour (and colours too close to the background) are drawn with.</summary>
        public Color ForegroundColor { get { return BkColor.GetBrightness() > 0.5f ? Color.Black : Color.White; } }
        public DisplayMode Display { get; set; }
        public bool IsWire2d { get; set; } = true;
        public FLAG_ELEMENT_EX ElementFlagEx { get; set; }
        public virtual vdRender ActiveRender { get { return this; } }
        public int CurveResolution { get; set; } = 72;
        public double CurveResPixelSize { get { return PixelSize; } }
        public float DpiY { get; set; } = 96f;
        public bool IsPrinting { get; set; }
        public bool IsCreatingList { get; set; }
        public bool FadeEffect { get; set; }
        public object OwnerObject { get; set; }
        /// <summary>The window the render paints (IntPtr.Zero when none).</summary>
        public IntPtr WindowControlHandle { get; set; }
        public double VportScale { get; set; } = 1.0;

        /// <summary>Size of the drawing area in pixels.</summary>
        public SizeF PixelArea { get; set; } = new SizeF(800, 600);
        public gPoint ViewCenter { get; set; } = new gPoint();
        /// <summary>The height of the view in drawing units.</summary>
        public double ViewSize { get; set; } = 1.0;
        /// <summary>Drawing units per pixel.</summary>
        public double PixelSize { get { return ViewSize / Math.Max(1, PixelArea.Height); } }

        /// <summary>The product of the pushed matrices (object to world).</summary>
        public Matrix CurrentMatrix
        {
            get { Matrix m = new Matrix(); foreach (Matrix s in mMatrices.ToArray()) m.Multiply(s); return m; }
            set { SetCurrentMatrix(value ?? new Matrix()); }
        }
        /// <summary>World to pixel (y down), for the current view.</summary>
        public Matrix World2Pixelmatrix
        {
            get
            {
                Matrix m = new Matrix();
                m.TranslateMatrix(ViewCenter * -1.0);
                m.ScaleMatrix(1.0 / PixelSize, -1.0 / PixelSize, 1.0);
                m.TranslateMatrix(PixelArea.Width / 2.0 + UpperLeft.X, PixelArea.Height / 2.0 + UpperLeft.Y, 0);
                return m;
            }
        }
        public double CurrentMatrixScale() { return CurrentMatrix.ScaleX; }
        /// <summary>The point (object coordinates) as a pixel point.</summary>
        public PointF ToPixel(gPoint p)
        {
            gPoint q = World2Pixelmatrix.Transform(CurrentMatrix.Transform(p));
            return new PointF((float)q.x, (float)q.y);
        }

        public void PushMatrix(Matrix m) { mMatrices.Push(new Matrix(m)); }
        public void PopMatrix() { if (mMatrices.Count > 0) mMatrices.Pop(); }
        public void SetCurrentMatrix(Matrix m) { mMatrices.Clear(); mMatrices.Push(new Matrix(m)); }

        public vdGdiPenStyle PenStyle { get { return mPens.Peek(); } }
        public void PushPenstyle(vdGdiPenStyle pen) { mPens.Push(pen); }
        public void PopPenstyle() { if (mPens.Count > 1) mPens.Pop(); }
        public Color SystemPenColor { get { return GetFinalColor(PenStyle.color, PenStyle.AlphaBlending); } }
        /// <summary>The colour as drawn: colours that would vanish on the background take the foreground colour.</summary>
        public Color GetFinalColor(Color color, byte alpha)
        {
            if (color.IsEmpty || ColorDistance(color, BkColor) < 35) color = ForegroundColor;
            return Color.FromArgb(alpha, color);
        }
        public static double ColorDistance(Color a, Color b)
        {
            double r = a.R - b.R, g = a.G - b.G, bl = a.B - b.B;
            return Math.Sqrt(r * r + g * g + bl * bl);
        }

        /// <summary>Draws with the pen of the figure (its colour, by-block colours taking the current pen).</summary>
        public void PushFigure(vdFigure fig)
        {
            vdGdiPenStyle pen = new vdGdiPenStyle(PenStyle);
            fig.GetGdiPenStyle(pen, this, PenStyle);
            PushPenstyle(pen);
        }
        public void PopFigure() { PopPenstyle(); }

        /// <summary>Limits drawing to the outline (object coordinates); false when nothing can be drawn.</summary>
        public virtual bool PushClipPolygon(gPoints outline) { mClips.Push(outline); return true; }
        public virtual void PopClipPolygon() { if (mClips.Count > 0) mClips.Pop(); }
        public bool IsMessageQueEmpty() { return true; }
        public bool IsBoundaryClip(Box box) { return true; }

        public virtual void DrawPLine(object sender, gPoints points) { }
        public virtual void DrawLine(object sender, gPoint sp, gPoint ep) { DrawPLine(sender, new gPoints { sp, ep }); }
        /// <summary>A line without end (or a ray); not drawn by this stand-in.</summary>
        public virtual void DrawInfinityLine(object sender, gPoint basept, Vector direction, bool isRay) { }
        public virtual void DrawPLine(object sender, gPoints points, double thickness, PolylineFlag plineFlag) { DrawPLine(sender, points); }
        /// <summary>A text in the box of its style (the glyphs are drawn by the renders that can).</summary>
        public virtual void DrawString(object sender, grTextStyle style, grTextStyleExtra extra, string str, Box textBox) { }
        public virtual void DrawSolidPolygon(object sender, gPoints inpoints, PolygonType ptype) { vdArray<gPoints> a = new vdArray<gPoints>(); a.AddItem(inpoints); FillPolygons(sender, a); }
        public virtual void DrawFace4(object sender, gPoint p1, gPoint p2, gPoint p3, gPoint p4, bool visible1, bool visible2, bool visible3, bool visible4)
        {
            gPoint[] p = { p1, p2, p3, p4, p1 };
            bool[] v = { visible1, visible2, visible3, visible4 };
            for (int i = 0; i < 4; i++) if (v[i]) DrawLine(sender, p[i], p[i + 1]);
        }
        /// <summary>Draws the faces (four 1-based indexes and a closing entry each; negative: hidden edge).</summary>
        public virtual DrawStatus DrawPolyface(object sender, Int32Array FaceList, gPoints VertexList)
        {
            for (int i = 0; i + 3 < FaceList.Count; i += 5)
            {
                gPoint[] q = new gPoint[4];
                for (int j = 0; j < 4; j++) { int k = Math.Abs(FaceList[i + j]) - 1; q[j] = k >= 0 && k < VertexList.Count ? VertexList[k] : null; }
                if (q[0] == null || q[1] == null || q[2] == null || q[3] == null) continue;
                DrawFace4(sender, q[0], q[1], q[2], q[3], FaceList[i] > 0, FaceList[i + 1] > 0, FaceList[i + 2] > 0, FaceList[i + 3] > 0);
            }
            return DrawStatus.Successed;
        }
        /// <summary>Fills the outlines (even-odd) with the current pen colour.</summary>
        public virtual void FillPolygons(object sender, vdArray<gPoints> outlines) { }
        /// <summary>Draws the lines of a hatch pattern inside the outlines.</summary>
        public virtual void DrawHatchLines(object sender, vdArray<gPoints> outlines, grPatternLines lines, gPoint origin) { }
        /// <summary>Text whose baseline starts at the point, height and rotation in drawing units/radians.</summary>
        public virtual void DrawText(object sender, string text, gPoint baseLineStart, double height, double rotation, double widthFactor, string fontName) { }
        public virtual void DrawPoint(object sender, gPoint point) { }
        public virtual void DrawImage(object sender, Image image, gPoint lowerLeft, double width, double height) { }
    }

    /// <summary>The render that picks figures under the mouse.</summary>
    /// <summary>A view that can show section clips.</summary>
    public interface IvdRenderingView
    {
        MiviTro.Professional.vdCollections.vdSectionClips AppliedSections();
        vdRenderGlobalProperties.SelectionPreviewFlags SelectionPreview { get; }
    }

    public partial class RenderSelect : vdRender
    {
        public enum SelectingMode { SingleSelect = 0, CrossingWindowRectangle = 2 }
        /// <summary>The objects a pick found.</summary>
        public partial class RenterSelectObjectArray : List<SelectedObject> { }
        /// <summary>A picked figure and the figures it was reached through (the outermost first).</summary>
        public partial class SelectedObject
        {
            public List<object> Path = new List<object>();
            public object Outer() { return Path.Count == 0 ? null : Path[0]; }
        }
        public bool IsOnsnapSelecting { get; set; }
    }

    /// <summary>The render of the OpenGL engine, which is not part of this stand-in (nothing draws through it).</summary>
    public partial class vdrawglRender : vdRender
    {
        public enum GroupIdFlag { None = 0, FillBk = 1, HatchBlock = 2 }
        readonly Stack<GroupIdFlag> mGroups = new Stack<GroupIdFlag>();
        public void PushGroupIdFlag(GroupIdFlag flag) { mGroups.Push(flag); }
        public void PopGroupIdFlag() { if (mGroups.Count > 0) mGroups.Pop(); }
    }
}

namespace RenderFormats
{
    /// <summary>A render that writes a file format; scan modes draw patterns as solid fills.</summary>
    public partial class RenderFormat : MiviTro.Render.vdRender
    {
        public bool IsScanMode { get; set; }
    }
    public partial class SvgRender : RenderFormat
    {
        [Flags] public enum SVGExportPropertiesFlags { None = 0, Default = 0, SolidFill2d_HatchMode = 1 }
    }
}
