// Stand-in: the core of the CAD component is not in the commit. The drawing area of its controls: it
// shows the active layout of its document, painted plainly with GDI+; the wheel zooms, the middle
// button (or the left one after CommandAction.Pan) pans, and a left click puts the figure under the
// mouse into the layout's grip selection.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.Control
{
    /// <summary>Raised on mouse-up in the drawing area; setting cancel stops the control's own handling.</summary>
    public delegate void MouseUpEventHandler(MouseEventArgs e, ref bool cancel);
}

namespace vdControls
{
    public partial class vdBaseControl : UserControl
    {
        vdDocument mDocument;
        Point mPanStart;
        bool mPanning;

        public event MouseUpEventHandler vdMouseUp;

        public vdBaseControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ActiveDocument = new vdDocument();
        }

        /// <summary>The document shown; a new one is made for each control.</summary>
        public vdDocument ActiveDocument
        {
            get { return mDocument; }
            set
            {
                if (mDocument != null) mDocument.OnRedrawRequest -= Document_OnRedrawRequest;
                mDocument = value;
                if (mDocument == null) return;
                mDocument.OnRedrawRequest += Document_OnRedrawRequest;
                mDocument.ActionControl = this;
                UpdateViewSize();
            }
        }
        void Document_OnRedrawRequest(object sender) { Invalidate(); }
        void UpdateViewSize()
        {
            if (mDocument == null) return;
            Size s = ClientSize;
            mDocument.ActiveLayOut.RenderPixelSize = new Size(Math.Max(1, s.Width), Math.Max(1, s.Height));
        }

        GDIPlusRender CreateRender(Graphics g)
        {
            vdLayout l = mDocument.ActiveLayOut;
            GDIPlusRender r = new GDIPlusRender(g);
            r.Palette = mDocument.Palette;
            r.BkColor = mDocument.Palette.Background;
            r.PixelArea = new SizeF(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            r.ViewCenter = l.ViewCenter;
            r.ViewSize = l.ViewSize;
            return r;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateViewSize(); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (mDocument == null) { base.OnPaint(e); return; }
            e.Graphics.Clear(mDocument.Palette.Background);
            UpdateViewSize();
            GDIPlusRender r = CreateRender(e.Graphics);
            mDocument.ActiveLayOut.DrawEntities(r);
            r.PushPenstyle(r.GlobalProperties.GripColor, 0.0, null);
            foreach (vdFigure f in mDocument.ActiveLayOut.Entities) if (f.ShowGrips && f.IsVisible()) f.PureDrawGrips(r);
            r.PopPenstyle();
        }

        /// <summary>The world point under a pixel of the control.</summary>
        gPoint ToWorld(Point p)
        {
            using (Graphics g = CreateGraphics()) return CreateRender(g).World2Pixelmatrix.GetInvertion().Transform(new gPoint(p.X, p.Y));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (mDocument == null) return;
            vdLayout l = mDocument.ActiveLayOut;
            gPoint before = ToWorld(e.Location);
            l.ZoomScale(e.Delta > 0 ? 0.8 : 1.25);
            gPoint after = ToWorld(e.Location);
            l.ViewCenter = l.ViewCenter + (before - after);
            Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (mDocument == null) return;
            if (e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && mDocument.CommandAction.PanActive))
            {
                mPanning = true;
                mPanStart = e.Location;
                Cursor = Cursors.SizeAll;
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mPanning || mDocument == null) return;
            vdLayout l = mDocument.ActiveLayOut;
            double px = l.ViewSize / Math.Max(1, ClientSize.Height);
            l.ViewCenter = l.ViewCenter + new gPoint(-(e.X - mPanStart.X) * px, (e.Y - mPanStart.Y) * px);
            mPanStart = e.Location;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool cancel = false;
            if (vdMouseUp != null) vdMouseUp(e, ref cancel);
            if (mDocument == null) return;
            if (mPanning)
            {
                mPanning = false;
                Cursor = Cursors.Default;
                if (e.Button == MouseButtons.Left && mDocument.CommandAction.PanActive) mDocument.CommandAction.Cancel();
                return;
            }
            if (cancel || e.Button != MouseButtons.Left) return;
            Pick(e.Location, (ModifierKeys & Keys.Shift) != 0);
        }

        /// <summary>Adds the figure at the pixel point to the grip selection (Shift takes it out); a click on nothing clears the grips.</summary>
        void Pick(Point p, bool remove)
        {
            vdLayout l = mDocument.ActiveLayOut;
            l.RenderPixelSize = new Size(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            vdFigure f = l.GetEntityFromPoint(p, 5);
            string name = "VDGRIPSET_" + l.Handle.ToStringValue() + (l.ActiveViewPort != null ? l.ActiveViewPort.Handle.ToStringValue() : "");
            vdSelection grips = mDocument.Selections.FindName(name) ?? mDocument.Selections.Add(name);
            if (f == null) { foreach (vdFigure g in grips) g.ShowGrips = false; grips.RemoveAll(); }
            else if (remove) { f.ShowGrips = false; grips.RemoveItem(f); }
            else if (grips.AddItem(f, true, vdSelection.AddItemCheck.Nochecking)) f.ShowGrips = true;
            grips.RaiseOnUserChanged();
            Invalidate();
        }
    }
}
