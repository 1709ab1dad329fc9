// Stand-in: the core of the CAD component is not in the commit. More render pieces the slice calls:
// the render its layouts paint with (GDI+ here), a render that reports each figure it draws, the
// GDI helpers (native, not loaded off Windows) and the 3D mouse (not present).
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;
using Matrix = MiviTro.Geometry.Matrix;

namespace MiviTro.Render
{
    public partial class vdRender
    {
        public bool IsPerspectiveModeOn { get { return PerspectiveMod == VdConstPerspectiveMod.PerspectON; } }
        /// <summary>The view size and centre that show the box whole in the drawing area.</summary>
        public double GetFittingViewSize(Box box, out gPoint center)
        {
            center = box == null || box.IsEmpty ? new gPoint(ViewCenter) : box.MidPoint;
            return GetFittingViewSize(box);
        }
        /// <summary>The view size and centre that show the box whole in a drawing area of the pixel size; false when the box is empty.</summary>
        public static bool GetFittingViewSize(Box box, int width, int height, double focalLength, double lensAngle, out gPoint center, out double size)
        {
            center = null; size = 0;
            if (box == null || box.IsEmpty) return false;
            center = box.MidPoint;
            size = Math.Max(box.Height, box.Width * height / Math.Max(1.0, width));
            return size > 0;
        }
        /// <summary>Copies the view, device and view settings of another render.</summary>
        public void MatchProperties(vdRender from)
        {
            if (from == null) return;
            ViewCenter = new gPoint(from.ViewCenter); ViewSize = from.ViewSize; PixelArea = from.PixelArea; UpperLeft = from.UpperLeft;
            RenderMode = from.RenderMode; PerspectiveMod = from.PerspectiveMod; Palette = from.Palette; BkColor = from.BkColor;
        }
        /// <summary>Lets go of the render's device.</summary>
        public void Destroy(bool disposeGraphics) { if (disposeGraphics && graphics != null) graphics.Dispose(); graphics = null; MemoryBitmap = null; }
    }

    /// <summary>The render a layout paints with: GDI+ on the Graphics it is given (the OpenGL engine of the component is not part of this stand-in).</summary>
    public class MultiRender : GDIPlusRender
    {
        public MultiRender(Type renderType) : base(null) { }
        public bool IsAnyStarted() { return Started; }
        /// <summary>The render a pick draws on.</summary>
        public vdRender Select3dRender { get; } = new RenderSelect();
    }

    public partial class vdrawglRender
    {
        public vdrawglRender() { }
        public vdrawglRender(object control) { }
    }

    public partial class LineType
    {
        /// <summary>Draws a line with the dash pattern on the render.</summary>
        public void DrawLine(object sender, vdRender render, gPoint from, gPoint to, double startOffset, bool closed, bool isDpi)
        {
            render.DrawLine(sender, from, to);
        }
    }

    public partial class grTextStyleExtra
    {
        public double ObliquingAngle { get { return ObliqueAngle; } set { ObliqueAngle = value; } }
        public void CopyFrom(grTextStyleExtra from) { if (from == null) return; ObliqueAngle = from.ObliqueAngle; TextLine = from.TextLine; Bold = from.Bold; Italic = from.Italic; }
    }

    public partial class grPattern { public string Name = ""; }
    public partial class grPatternLine
    {
        /// <summary>The offset between the lines of the family (world X/Y).</summary>
        public gPoint Offset { get { return new gPoint(OffsetX, OffsetY); } set { OffsetX = value.x; OffsetY = value.y; } }
    }

    public partial class grHatch
    {
        public MiviTro.Render.vdRender.DrawStatus Draw(vdRender render) { return Draw(null, render); }
    }
}

namespace RenderFormats
{
    public partial class PrimitiveRender3d
    {
        public partial class PrimitivesRender
        {
            /// <summary>The primitives as bytes (a count per pen and the triangle points as doubles, or floats when single).</summary>
            public byte[] ToByteArray(bool single, int reserved)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(ms))
                {
                    w.Write(items.Count);
                    foreach (PenStylePrimitiveObjects l in items)
                    {
                        w.Write(l.items.Count);
                        foreach (Primitive p in l.items)
                        {
                            TRIANGLE t = p as TRIANGLE;
                            if (t == null) continue;
                            foreach (gPoint q in new[] { t.p1, t.p2, t.p3 })
                                if (single) { w.Write((float)q.x); w.Write((float)q.y); w.Write((float)q.z); } else { w.Write(q.x); w.Write(q.y); w.Write(q.z); }
                        }
                    }
                    w.Flush();
                    return ms.ToArray();
                }
            }
        }
    }
}

/// <summary>The kinds of Windows device contexts.</summary>
public enum ObjectType { OBJ_DC = 3, OBJ_MEMDC = 10 }

/// <summary>The GDI calls of the component: native, and not made off Windows.</summary>
public static class GDI
{
    public static ObjectType GetObjectType(IntPtr hdc) { return ObjectType.OBJ_DC; }
    /// <summary>Copies pixels from one Graphics to another (not done off Windows: the target keeps its pixels).</summary>
    public static bool CopyGraphics(Graphics source, Graphics target, int sx, int sy, int tx, int ty, int width, int height) { return false; }
}

/// <summary>The 3D mouse of the component: not present here.</summary>
public static class SiApp
{
    public static object TrackMouseEvents(MiviTro.WinMessages.MessageManager.MSG msg) { return null; }
}

namespace MiviTro.Professional.Utilities
{
    using MiviTro.Render;
    /// <summary>A render that hands each figure it is asked to draw (with the figures it is drawn through) to a callback.</summary>
    public class RenderFilterSelect : vdRender
    {
        public delegate void DrawFigListDelegate(Stack<object> drawFigList);
        readonly DrawFigListDelegate mCallback;
        public RenderFilterSelect(DrawFigListDelegate callback) { mCallback = callback; }
        void Report(object sender)
        {
            if (mCallback == null || sender == null) return;
            Stack<object> s = new Stack<object>();
            s.Push(sender);
            mCallback(s);
        }
        public override void DrawPLine(object sender, gPoints points) { Report(sender); }
        public override void DrawText(object sender, string text, gPoint baseLineStart, double height, double rotation, double widthFactor, string fontName) { Report(sender); }
        public override void DrawString(object sender, grTextStyle style, grTextStyleExtra extra, string str, Box textBox) { Report(sender); }
        public override void DrawPoint(object sender, gPoint point) { Report(sender); }
    }
}
