// Stand-in: the core of the CAD component is not in the commit; this is the missing part of the
// slice's vdLayout (vdPrimaries/vdLayout.cs and VdLayout.2.cs, which do not compile yet): its
// figures, name, view and printer. The members marked below are also in VdLayout.2.cs and the fields
// also in vdLayout.cs; they go from here when those files come in.
using System;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdPrimaries
{
    public partial class vdLayout : vdPrimary, IInvalidate, INamedObject
    {
        // Also declared in vdLayout.cs.
        private vdEntities mEntities = null;
        private string mName;
        private vdFigures.vdViewport mActiveViewPort = null;

        vdPrint mPrinter;
        gPoint mViewCenter = new gPoint();
        double mViewSize = 1.0;

        public vdLayout()
        {
            mEntities = new vdEntities();
            mEntities.InternalSetOwner(this);
            mPrinter = new vdPrint(this);
        }
        public vdLayout(vdDocument document, string name) : this()
        {
            SetUnRegisterDocument(document);
            mName = name;
        }

        public string Name { get { return mName ?? ""; } set { mName = value; } }
        public vdEntities Entities { get { return mEntities; } }
        /// <summary>The viewport drawn into on a paper layout; null on the model.</summary>
        public vdViewport ActiveViewPort { get { return mActiveViewPort; } set { mActiveViewPort = value; } }
        public vdPrint Printer { get { return mPrinter; } }
        /// <summary>The user actions running in the layout; none run in this stand-in.</summary>
        public System.Collections.Stack OverAllActiveActions { get { return null; } }
        public MiviTro.Actions.BaseAction OverAllActiveAction { get { return null; } }
        public MiviTro.Professional.ActionUtility.Utility ActionUtility { get { return Document == null ? new MiviTro.Professional.ActionUtility.Utility() : Document.ActionUtility; } }
        /// <summary>True when the view needs a full repaint.</summary>
        public bool NeedRedraw { get; set; }
        public bool IsPerspectiveActive { get { return Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON; } }
        /// <summary>The figures of the active viewport's model, or the layout's own.</summary>
        public vdEntities LayoutOrViewPortEntities() { return mActiveViewPort != null && Document != null ? Document.Model.Entities : mEntities; }

        /// <summary>The topmost visible figure whose extent (grown by picksize pixels) holds the pixel point, or null.</summary>
        public vdFigure GetEntityFromPoint(Point pt, int picksize, bool onlyLayoutEntities = true, vdDocument.LockLayerMethodEnum lockLayerMethod = vdDocument.LockLayerMethodEnum.Default)
        {
            vdRender r = Render;
            r.ViewCenter = mViewCenter; r.ViewSize = mViewSize; r.PixelArea = RenderPixelSize;
            MiviTro.Geometry.Matrix m = r.World2Pixelmatrix.GetInvertion();
            gPoint w = m.Transform(new gPoint(pt.X, pt.Y));
            double tol = picksize * r.PixelSize;
            vdFigure[] figs = LayoutOrViewPortEntities().ToArray();
            for (int i = figs.Length - 1; i >= 0; i--)
            {
                vdFigure f = figs[i];
                if (!f.IsVisible()) continue;
                if ((lockLayerMethod & vdDocument.LockLayerMethodEnum.EnableAll) == 0 && f.Layer != null && f.Layer.Lock) continue;
                Box b = f.BoundingBox;
                if (b.IsEmpty) continue;
                b.AddWidth(tol);
                if (!b.PointInBox(w)) continue;
                vdCurve c = f as vdCurve;
                if (c == null || NearOutline(c.GetSamplePoints(), w, tol) || (c.HatchProperties != null && c.GetSamplePoints().PointInPolygon(w))) return f;
            }
            return null;
        }
        static bool NearOutline(gPoints pts, gPoint w, double tol)
        {
            for (int i = 1; i < pts.Count; i++)
            {
                gPoint a = pts[i - 1], b = pts[i];
                double dx = b.x - a.x, dy = b.y - a.y, l2 = dx * dx + dy * dy;
                double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((w.x - a.x) * dx + (w.y - a.y) * dy) / l2));
                if (w.Distance2D(new gPoint(a.x + t * dx, a.y + t * dy)) <= tol) return true;
            }
            return pts.Count == 1 && pts[0].Distance2D(w) <= tol;
        }
        /// <summary>The figure under the action's mouse position.</summary>
        public vdFigure getFilterSelect(MiviTro.Actions.BaseAction action, vdDocument.LockLayerMethodEnum lockLayerMethod, MiviTro.Professional.Constants.VdConstFilterFig filter)
        {
            return action == null ? null : GetEntityFromPoint(action.GdiMousePos, Render.GlobalProperties.PickSizeScaled, true, lockLayerMethod);
        }
        /// <summary>The indexes of the figure's grip points inside the box.</summary>
        public Int32Array getGripIndexes(vdFigure figure, Box box)
        {
            Int32Array r = new Int32Array();
            gPoints p = figure.GetGripPoints();
            for (int i = 0; p != null && i < p.Count; i++) if (box.PointInBox(p[i])) r.AddItem(i);
            return r;
        }
        /// <summary>The first figure of the picked ones that shows a tool tip or link.</summary>
        public vdFigure GetToolTipFigure(vdSelection picked)
        {
            if (picked != null) foreach (vdFigure f in picked) if (!string.IsNullOrEmpty(f.ToolTip) || !string.IsNullOrEmpty(f.URL)) return f;
            return null;
        }
        public bool IsModelLayout { get { return Document != null && Document.Model == this; } }

        /// <summary>The world point at the centre of the view.</summary>
        public gPoint ViewCenter { get { return mViewCenter; } set { mViewCenter = new gPoint(value); } }
        /// <summary>The height of the view in drawing units.</summary>
        public double ViewSize { get { return mViewSize; } set { if (value > 0 && !double.IsInfinity(value)) mViewSize = value; } }
        /// <summary>The pixel size of the window that shows the layout (set by the control that paints it).</summary>
        public Size RenderPixelSize { get; set; } = new Size(800, 600);

        vdRender mRender;
        /// <summary>The render the layout is drawn with.</summary>
        public vdRender Render { get { if (mRender == null) mRender = new vdRender(); return mRender; } set { mRender = value; } }
        public vdRender ActiveRender { get { return Render; } }
        public vdRender.Mode RenderMode { get { return Render.RenderMode; } set { Render.RenderMode = value; } }

        /// <summary>Paints the layout's visible figures on a render of the view.</summary>
        public void DrawEntities(vdRender render)
        {
            render.ViewCenter = mViewCenter;
            render.ViewSize = mViewSize;
            render.OwnerObject = this;
            foreach (vdFigure f in mEntities) f.Draw(render);
        }

        public void Invalidate() { if (Document != null) Document.RequestRedraw(); }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            mEntities.SetDocument(document, isDocumentUnregister);
            return true;
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            mEntities.GetTableDependecies(args);
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);
            vdLayout f = _from as vdLayout;
            if (f == null) return;
            mName = f.mName; mViewCenter = new gPoint(f.mViewCenter); mViewSize = f.mViewSize;
            mEntities.RemoveAll();
            foreach (vdFigure fig in f.mEntities) mEntities.AddItem((vdFigure)fig.Clone(thisdocument));
        }
        public override string ToString() { return Name; }

        #region Also in vdLayout.cs
        /// <summary>Starts a user action; the stand-in runs none, so the action is only activated and ended.</summary>
        public void ActionAdd(MiviTro.Actions.BaseAction action) { if (action != null && action.Activated()) action.DeActivated(); }
        public void Refresh() { Invalidate(); }
        internal void gripset_OnUserChanged(object sender) { Invalidate(); }
        internal void gripset_OnAfterAddItem(object sender, object item) { }
        #endregion

        #region Also in VdLayout.2.cs
        /// <summary>Paints the layout on gr (plainly with GDI+): the rendering area, or the figures' extents, fitted to the pixel rectangle.</summary>
        internal vdRender.DrawStatus InternalRenderToGraphics(vdRender.DisplayMode dispMode, Graphics gr, Bitmap _bmp, Box RenderingArea, int Xorigin, int Yorigin, int destWidthPix, int destHeightPix, bool BreakOnMessage, bool FireMeterProgress, bool screenPaint)
        {
            Box b = RenderingArea ?? mEntities.GetBoundingBox(true, true);
            if (b.IsEmpty || destWidthPix <= 0 || destHeightPix <= 0) return vdRender.DrawStatus.Failed;
            GDIPlusRender r = new GDIPlusRender(gr);
            r.Display = dispMode;
            if (Document != null) { r.Palette = Document.Palette; r.BkColor = Document.Palette.Background; }
            r.PixelArea = new SizeF(destWidthPix, destHeightPix);
            r.ViewCenter = b.MidPoint;
            r.ViewSize = Math.Max(b.Height, b.Width * destHeightPix / destWidthPix);
            gr.TranslateTransform(Xorigin, Yorigin);
            foreach (vdFigure f in mEntities) f.Draw(r);
            gr.TranslateTransform(-Xorigin, -Yorigin);
            return vdRender.DrawStatus.Successed;
        }
        /// <summary>Multiplies the view size by scalefactor (a factor above 1 zooms out).</summary>
        public void ZoomScale(double scalefactor)
        {
            if (scalefactor > 0) ViewSize = mViewSize * scalefactor;
        }
        /// <summary>Fits the view to the visible figures; an empty layout keeps its view.</summary>
        public void ZoomExtents()
        {
            Box b = mEntities.GetBoundingBox(true, true);
            if (b.IsEmpty) return;
            double aspect = RenderPixelSize.Height <= 0 ? 1.0 : (double)RenderPixelSize.Width / RenderPixelSize.Height;
            double h = Math.Max(b.Height, b.Width / Math.Max(1e-9, aspect));
            ViewCenter = b.MidPoint;
            ViewSize = h > 0 ? h : 1.0;
        }
        #endregion
    }
}

namespace MiviTro.Professional.vdCollections
{
    using MiviTro.Professional.vdPrimaries;
    [Serializable]
    public class vdLayouts : vdNamedTable<vdLayout> { }
}

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>A layout split into several views.</summary>
    public class vdLayoutSplit : vdLayout { }
}
