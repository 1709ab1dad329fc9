// Stand-in: the core of the CAD component is not in the commit. More of the render the slice's
// dialogs and figures use: the device (a Graphics, an offset and a size), the view matrices, and
// the switches of the 3D engine, which this stand-in does not have (they only hold values).
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Geometry;
using Matrix = MiviTro.Geometry.Matrix;

namespace MiviTro.Render
{
    public partial class vdRender
    {
        public enum PolygonModeEnum { FILL = 0 }
        public enum ColorDisplay { TrueColor = 0, GrayScale = 1 }
        public enum HighLightFilter { Off = 0, On = 1 }
        public enum RenderingQualityMode { HighSpeed = 0 }
        [Flags] public enum MatrixPushFlag { None = 0, AlignToView = 1, SupportNoStrechText = 2 }
        public delegate void TimerPassed(object sender);
        /// <summary>Raised while a long drawing runs (not raised by this stand-in's renders).</summary>
        public event TimerPassed OnTimerPassed;

        /// <summary>The Graphics drawn on (null: nothing is painted).</summary>
        public virtual Graphics graphics { get; set; }
        /// <summary>The pixel where the drawing area starts on the Graphics.</summary>
        public Point UpperLeft { get; set; }
        public int Width { get { return (int)PixelArea.Width; } set { PixelArea = new SizeF(value, PixelArea.Height); } }
        public int Height { get { return (int)PixelArea.Height; } set { PixelArea = new SizeF(PixelArea.Width, value); } }
        Bitmap mMemoryBitmap;
        /// <summary>A bitmap drawn into; setting it gives the render its Graphics and size.</summary>
        public Bitmap MemoryBitmap
        {
            get { return mMemoryBitmap; }
            set { mMemoryBitmap = value; if (value != null) { graphics = Graphics.FromImage(value); PixelArea = new SizeF(value.Width, value.Height); } }
        }
        /// <summary>Gets the render ready after its device and view were set.</summary>
        public virtual void Init() { }
        public void Clear(Color color) { Clear(color, true); }
        /// <summary>Fills the drawing area with the colour.</summary>
        public void Clear(Color color, bool applyPalette)
        {
            if (graphics == null) return;
            using (SolidBrush b = new SolidBrush(color)) graphics.FillRectangle(b, UpperLeft.X, UpperLeft.Y, Width, Height);
        }
        /// <summary>Asks the window of the render to paint again.</summary>
        public void Invalidate(bool update) { }
        public DrawStatus StatusDraw { get; set; }
        public Box DrawingExtents { get; set; } = new Box();
        /// <summary>The lens angle of a perspective view, in degrees.</summary>
        public double LensAngle { get; set; } = 60.0;
        public ColorDisplay ColorPalette { get; set; }
        public PolygonModeEnum PolygonMode { get; set; }
        public bool IsOpenGLRender { get { return false; } }
        public vdRenderGlobalProperties.ActionFlags ActionProperties { get; set; }
        public bool HideSolidRegions { get; set; }

        // The buffers of the 3D engine: each switch gives its previous state.
        bool mCoord = true, mDepth = true, mBufferId = true, mLighting = true, mColorBuffer = true, mTexture = true;
        static bool Swap(ref bool field, bool value) { bool old = field; field = value; return old; }
        public bool EnableCoordCorrection(bool enable) { return Swap(ref mCoord, enable); }
        public bool EnableDepthBuffer(bool enable) { return Swap(ref mDepth, enable); }
        public bool EnableBufferId(bool enable) { return Swap(ref mBufferId, enable); }
        public bool EnableLighting(bool enable) { return Swap(ref mLighting, enable); }
        public bool EnableColorBuffer(bool enable) { return Swap(ref mColorBuffer, enable); }
        public bool EnableTexture(bool enable) { return Swap(ref mTexture, enable); }

        readonly Stack<HighLightFilter> mHighLight = new Stack<HighLightFilter>();
        public void PushHighLightFilter(HighLightFilter filter) { mHighLight.Push(filter); }
        public void PopHighLightFilter() { if (mHighLight.Count > 0) mHighLight.Pop(); }

        /// <summary>View (pixel-sized units around the view centre) to pixel.</summary>
        public Matrix View2PixelMatrix { get { return World2Pixelmatrix; } }
        public Matrix Pixel2Worldmatrix { get { return World2Pixelmatrix.GetInvertion(); } }
        /// <summary>Draws in view coordinates from now on (until PopMatrix).</summary>
        public void PushToViewMatrix() { PushMatrix(new Matrix()); }
        /// <summary>Turns text to face the view; the views of this stand-in are plan views, so nothing is pushed.</summary>
        public bool PushAlignToView(MatrixPushFlag flags, gPoint origin, Vector extrusion, int alignToViewSize, double height, double rotation) { return false; }
        public void PopAlignToView() { }
        /// <summary>Recomputes the view values after a change of view or device.</summary>
        public void UpdateProperties() { }
        public bool Contains(Point p) { return p.X >= UpperLeft.X && p.Y >= UpperLeft.Y && p.X < UpperLeft.X + Width && p.Y < UpperLeft.Y + Height; }
        /// <summary>The drawing area in world units.</summary>
        public ClipBoundsRect ClipBounds
        {
            get
            {
                double h = ViewSize / 2.0, w = h * PixelArea.Width / Math.Max(1f, PixelArea.Height);
                return new ClipBoundsRect { Xmin = ViewCenter.x - w, Xmax = ViewCenter.x + w, Ymin = ViewCenter.y - h, Ymax = ViewCenter.y + h };
            }
        }
        /// <summary>The view size that shows the box whole in the drawing area.</summary>
        public double GetFittingViewSize(Box box)
        {
            if (box == null || box.IsEmpty) return ViewSize;
            double aspect = PixelArea.Height <= 0 ? 1.0 : PixelArea.Width / PixelArea.Height;
            return Math.Max(box.Height, box.Width / Math.Max(1e-9, aspect));
        }
        /// <summary>The distances of the near and far planes and the height of a perspective view (none here).</summary>
        public Vector GetNearFarHeight() { return new Vector(0, 0, ViewSize); }
        public void InitTimer(bool start) { }
        public static bool IsColorEmpty(Color color) { return color.IsEmpty; }
        public static void DrawImageUnscaled(Graphics gr, Image image, int x, int y) { if (gr != null && image != null) gr.DrawImageUnscaled(image, x, y); }
        public void PushPenstyle(Color color, bool isSolid) { PushPenstyle(new vdGdiPenStyle(color, 255)); }
        /// <summary>The outline of the box.</summary>
        public void DrawBoundBox(object sender, Box box)
        {
            if (box == null || box.IsEmpty) return;
            DrawPLine(sender, new gPoints { box.Min, box.LowerRight, box.Max, box.UpperLeft, box.Min });
        }
        /// <summary>The box filled with the pen colour.</summary>
        public void DrawSolidBoundBox(object sender, Box box)
        {
            if (box == null || box.IsEmpty) return;
            DrawSolidPolygon(sender, new gPoints { box.Min, box.LowerRight, box.Max, box.UpperLeft }, PolygonType.Polygon);
        }
        /// <summary>The render user actions draw on (none: the stand-in runs no actions).</summary>
        public MiviTro.Actions.ActionWrapperRender ActionRender { get { return null; } }
    }

    /// <summary>A drawing area: its smallest and largest coordinates.</summary>
    public partial class ClipBoundsRect
    {
        public double Xmin, Ymin, Xmax, Ymax;
        public Box ToBox() { return new Box(new gPoint(Xmin, Ymin), new gPoint(Xmax, Ymax)); }
    }

    public partial class RenderSelect
    {
        public RenterSelectObjectArray SelectedObjects { get; } = new RenterSelectObjectArray();
        public bool UseSortingOrder { get; set; }
        public OsnapMode ObjectSnapMode { get; set; }
        public bool IsWindowSelectingMode { get; private set; }
        public void Init() { SelectedObjects.Clear(); }
        /// <summary>How the pick looks for figures; this stand-in's figures draw nothing into it, so it finds none.</summary>
        public void SetSelectionProperties(bool findInner, SelectingMode mode, MiviTro.Professional.vdObjects.PickEntityMode pickMode, object points, vdglTypes.ScanFlag scanFlag, bool isSinglePoint)
        {
            IsWindowSelectingMode = mode != SelectingMode.SingleSelect;
        }
        public void Finish() { }
    }

    public static partial class BitmapWrapper
    {
        public static void ApplyRenderQuality(Graphics g, vdRender.RenderingQualityMode mode)
        {
            if (g != null && mode == vdRender.RenderingQualityMode.HighSpeed) vdRender.PrepareGraphicsHighSpeed(g);
        }
    }
}
