// Stand-in: the core of the CAD component is not in the commit; this is the missing part of the
// slice's vdLayout (vdPrimaries/vdLayout.cs and VdLayout.2.cs hold the other two): its view, user
// coordinate system, colours, grid and snap values, printer and the action steps those files call.
// This stand-in's views run no user actions, so the action steps end or clear them only.
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Actions;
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
        /// <summary>A view kept for ZoomPrevious.</summary>
        internal partial class zoomHistory
        {
            public gPoint ViewCenter; public double ViewSize; public Matrix World2ViewMatrix; public string CommandId = "";
            public zoomHistory(gPoint center, double size, Matrix w2v) { ViewCenter = new gPoint(center); ViewSize = size; World2ViewMatrix = new Matrix(w2v); }
        }
        readonly Stack<zoomHistory> zoomHistoryStack = new Stack<zoomHistory>();
        readonly Stack<Matrix> mWorld2UserStack = new Stack<Matrix>();
        Matrix mWorld2View = new Matrix(), mWorld2User = new Matrix();
        vdRenderGlobalProperties.SelectionPreviewFlags mSelectionPreview = vdRenderGlobalProperties.SelectionPreviewFlags.DEFAULT;
        double mGridSpaceX = 1.0, mGridSpaceY = 1.0, mSnapSpaceX = 1.0, mSnapSpaceY = 1.0, mPolarTrackAngle = Math.PI / 4;
        bool mSnapModeAffect, mPolarTrackInfinityLineDraw;
        gPoint mSnapBase = new gPoint();
        int mOrthoModeAxis;

        /// <summary>World (model) to view coordinates: the view's direction.</summary>
        public Matrix World2ViewMatrix { get { return mWorld2View; } set { mWorld2View = value == null ? new Matrix() : new Matrix(value); } }
        /// <summary>World to user (UCS) coordinates.</summary>
        public Matrix World2UserMatrix { get { return mWorld2User; } set { mWorld2User = value == null ? new Matrix() : new Matrix(value); } }
        public Matrix User2WorldMatrix { get { return mWorld2User.GetInvertion(); } }
        public Box Limits { get { return mLimits ?? (mLimits = new Box()); } set { mLimits = value; } }
        public Color BkColorEx { get; set; } = Color.Empty;
        public Color BkGradientColor { get; set; } = Color.Empty;
        public double BkGradientAngle { get; set; }
        public vdRender.ColorDisplay ColorPalette { get; set; }
        public int RenderingFilter { get; set; }
        public int CurveResolution { get; set; } = 72;
        public vdRender.VdConstPerspectiveMod PerspectiveMod { get { return Render.PerspectiveMod; } set { Render.PerspectiveMod = value; } }
        public double LensAngle { get { return Render.LensAngle; } set { Render.LensAngle = value; } }
        public double FocalLength { get; set; } = 50.0;
        public int SnapStyle { get; set; }
        public int SnapIso { get; set; }
        public double SnapAngle { get; set; }
        public double ViewportLTScale { get; set; } = 1.0;
        public bool ShowUCSAxis { get; set; } = true;
        public vdRenderGlobalProperties.ActionFlags ActionProperties { get; set; }
        public bool DisableShowPrinterPaper { get { return mDisableShowPrinterPaper; } set { mDisableShowPrinterPaper = value; } }
        public GridMeasured GridMeasure { get { return mGridMeasured; } }
        /// <summary>True for the layout the document shows.</summary>
        public bool IsActive { get { return Document != null && Document.ActiveLayOut == this; } }
        public bool IsModel { get { return IsModelLayout; } }
        MiviTro.Actions.ActionWrapperRender mActionRender;
        /// <summary>The render user actions draw on, over the control the document is shown in.</summary>
        public MiviTro.Actions.ActionWrapperRender ActiveActionRender
        {
            get
            {
                if (mActionRender == null) mActionRender = new MiviTro.Actions.ActionWrapperRender();
                mActionRender.control = Document == null ? null : Document.ActionControl;
                return mActionRender;
            }
        }
        public void SetDisableScreenPaint(bool disable) { mDisableScreenPaint = disable; }
        /// <summary>Asks the control that shows the layout to paint again.</summary>
        public void RefreshGraphicsControl(object sender) { Invalidate(); }
        /// <summary>Paints over the view with the callback (the stand-in's views paint only the figures).</summary>
        public void ScreenPaintWithDelegate(vdRender render, Delegate paint) { }
        /// <summary>The world point of a pixel of the view (on the UCS plane).</summary>
        public gPoint CursorPosCCS(Point pixel)
        {
            vdRender r = Render;
            r.ViewCenter = mViewCenter; r.ViewSize = mViewSize; r.PixelArea = RenderPixelSize;
            return r.World2Pixelmatrix.GetInvertion().Transform(new gPoint(pixel.X, pixel.Y));
        }
        /// <summary>A world point in the figure's own coordinates, from the inverse of its ECS matrix.</summary>
        public static gPoint WorldToRealECSPoint(gPoint world, Matrix worldToEcs) { return worldToEcs.Transform(world); }
        public gPoint RealWorldToRealUCSPoint(gPoint world, double elevation) { gPoint p = mWorld2User.Transform(world); p.z -= elevation; return p; }
        /// <summary>The first figure of the tree under the mouse that the lock method and filter allow.</summary>
        public vdFigure FilterSelectedObject(vdEntities tree, vdDocument.LockLayerMethodEnum lockLayerMethod, MiviTro.Professional.Constants.VdConstFilterFig filter)
        {
            if (tree == null) return null;
            foreach (vdFigure f in tree)
                if (f != null && ((lockLayerMethod & vdDocument.LockLayerMethodEnum.EnableAll) != 0 || f.Layer == null || !f.Layer.Lock)) return f;
            return null;
        }
        /// <summary>The picked objects that the lock method and filter allow; null when none.</summary>
        public RenderSelect.RenterSelectObjectArray getFilterSelect(RenderSelect.RenterSelectObjectArray objs, vdDocument.LockLayerMethodEnum lockLayerMethod, MiviTro.Professional.Constants.VdConstFilterFig filter)
        {
            if (objs == null) return null;
            RenderSelect.RenterSelectObjectArray r = new RenderSelect.RenterSelectObjectArray();
            foreach (RenderSelect.SelectedObject o in objs)
            {
                vdFigure f = o.Outer() as vdFigure;
                if (f != null && ((lockLayerMethod & vdDocument.LockLayerMethodEnum.EnableAll) != 0 || f.Layer == null || !f.Layer.Lock)) r.Add(o);
            }
            return r.Count == 0 ? null : r;
        }

        // The action steps of the two slice files; the stand-in's views run no actions.
        internal void FinishAction(BaseAction action)
        {
            if (Actions.Count > 0 && Actions.Peek() == action) Actions.Pop();
            if (Document != null) Document.RaiseActionFinish(action);
        }
        /// <summary>Cancels the running action (all of them unless keepBase).</summary>
        internal void CancelAction(bool keepBase)
        {
            BaseAction a = ActiveAction;
            if (a != null && (!keepBase || Actions.Count > 1)) a.CancelAction(a);
        }
        internal void ActionRemoveLast(bool cancel)
        {
            if (Actions.Count == 0) return;
            BaseAction a = (BaseAction)Actions.Pop();
            if (cancel) a.CancelAction(a); else a.DeActivated();
        }
        internal void ClearActionManagerGrips() { }
        internal MiviTro.Professional.Actions.ActionManager GetActionManager()
        {
            foreach (object o in Actions) { MiviTro.Professional.Actions.ActionManager m = o as MiviTro.Professional.Actions.ActionManager; if (m != null) return m; }
            return null;
        }
        /// <summary>Whether the action takes object snaps.</summary>
        internal bool ActionSupportOsnaps(BaseAction action) { return action != null && (action.ValueTypeProp & BaseAction.valueType.IGNORE_OSNAPS) == 0 && Document != null && Document.osnapMode != OsnapMode.NONE; }
        internal void TestDrawOsnaps(BaseAction action, bool isIdle) { }
        /// <summary>Gives the mouse position after grid snap and ortho; this stand-in's layouts apply neither.</summary>
        internal void GetFixMousePos(BaseAction action, ref Point gdiMouseLocation, ref gPoint mouseLocation, ref gPoint orthoPoint, bool applyOrtho) { }
        internal void DoMouseWheelZoom(System.Windows.Forms.MouseEventArgs e, object sender)
        {
            double s = Document == null ? 0.8 : Document.MouseWheelZoomScale;
            if (s <= 0) return;
            ViewSize = e.Delta > 0 ? mViewSize / s : mViewSize * s;
        }
        private void render_OnTimerPassed(object sender) { }
        internal void Update3DRenderDrawingExtents(vdRender render) { }
        /// <summary>Whether the printer's paper is drawn behind a paper layout.</summary>
        internal bool CanDrawPrinterPaper(vdRender render) { return !IsModelLayout && !mDisableShowPrinterPaper; }
        /// <summary>Draws the layout's visible figures (the active viewport's model on a paper layout).</summary>
        internal static vdRender.DrawStatus PureDrawEntities(vdLayout layout, vdRender render, vdSectionClips sections, bool fireMeterProgress)
        {
            foreach (vdFigure f in layout.mEntities) if (f.IsVisible() && f.Draw(render) == vdRender.DrawStatus.Break) return vdRender.DrawStatus.Break;
            return vdRender.DrawStatus.Successed;
        }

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
        public Size RenderPixelSize { get { return mRenderPixelSize; } set { mRenderPixelSize = value; Render.PixelArea = value; } }
        Size mRenderPixelSize = new Size(800, 600);

        vdRender mRender;
        /// <summary>The render the layout is drawn with.</summary>
        public vdRender Render { get { if (mRender == null) mRender = new vdRender { PixelArea = mRenderPixelSize }; return mRender; } set { mRender = value; } }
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
        /// <summary>The section clips applied to the view (none in this stand-in).</summary>
        public vdSectionClips AppliedSections() { return new vdSectionClips(); }
        /// <summary>Paper millimetres per drawing unit of the layout's printer.</summary>
        public double PrintScaleValue { get { return mPrinter.PrintScale.Value; } }

    }
}

namespace MiviTro.Professional.vdCollections
{
    using MiviTro.Professional.vdPrimaries;
    [Serializable]
    public partial class vdLayouts : vdNamedTable<vdLayout> { }
}

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>A layout split into several views.</summary>
    public partial class vdLayoutSplit : vdLayout
    {
        public enum SplitStyleEnum
        {
            Single = 0, Two_Vertical, Two_Horizontal, Three_Right, Three_Left, Three_Above, Three_Below,
            Three_Vertical, Three_Horizontal, Four_Equal, Four_Right, Four_Left
        }
    }
}
