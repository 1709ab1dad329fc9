/*
 * Draws a layout into bitmaps or GDI+ Graphics targets, changes and records its zoom, works out
 * scrollbar ranges, keeps a stack of user coordinate systems and writes the layout's state to a
 * serializer. RenderToBitmap and RenderToGraphics lead to InternalRenderToGraphics, and all paths
 * end in the private Draw, which freezes document actions, undo and modify events around
 * PureDrawEntities and then restores them. Zoom methods push the current view onto
 * zoomHistoryStack before changing it and wrap each change in a "ZOOM" undo group, so ZoomPrevious
 * and undo can both step back. The UCS methods share mWorld2UserStack, whose top mirrors
 * World2UserMatrix.
 */
namespace MiviTro.Professional.vdPrimaries
{
    using System;
    using System.Drawing;
    using MiviTro.Actions;
    using MiviTro.Actions.Utilities;
    using MiviTro.Generics;
    using MiviTro.Geometry;
    using MiviTro.Professional.ActionUtilities;
    using MiviTro.Professional.Actions;
    using MiviTro.Professional.Components;
    using MiviTro.Professional.Constants;
    using MiviTro.Professional.Dialogs;
    using MiviTro.Professional.Events;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.vdFigures;
    using MiviTro.Professional.vdObjects;
    using MiviTro.Professional.Utilities;
    using MiviTro.Render;
    using MiviTro.Render.GDIDraw;
    using MiviTro.Serialize;
    using MiviTro.Professional;
    using MiviTro.Professional.Exceptions;
    using MiviTro.Professional.Interfaces;
    using MiviTro.Actions.DrawActions;
    using MiviTro.Professional.UndoRedo;
    using MiviTro.WinMessages;
    //****vdLayout****
    /// <SUMMARY> 
    /// @include ..\docs\entities\Printer.xml 
    /// @include ..\docs\entities\vdLayout.xml 
    /// </SUMMARY>
    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, IvdRenderingView, IgrPrinterProperties, IHasDocument, IBaseActionContainer, Ilayout
    {
        #region Rendering
        /// <summary>
        /// Renders the layout into the passed bitmap.
        /// </summary>
        public void RenderToBitmap(Bitmap bmp)
        {
            // The Graphics wraps the caller's bitmap and is disposed at the end, while the bitmap
            // itself stays owned by the caller.
            Graphics gr = Graphics.FromImage(bmp);
            gr.PageUnit = GraphicsUnit.Pixel;
            // Drawing needs BitmapWrapper.DefaultPixelFormat, so a bitmap in any other format is
            // drawn into a temporary bitmap of that format first and then copied onto the caller's
            // bitmap.
            if (bmp.PixelFormat != BitmapWrapper.DefaultPixelFormat)
            {
                Bitmap tmpBmp = new Bitmap(bmp.Width, bmp.Height, BitmapWrapper.DefaultPixelFormat);
                Graphics tmpGr = Graphics.FromImage(tmpBmp);
                tmpGr.PageUnit = GraphicsUnit.Pixel;
                vdRender.DisplayMode oldDisplay = Render.Display;
                // PRINT_MAX display mode is used only for this off-screen draw; the previous mode
                // is put back right after, so later screen painting is not affected.
                Render.Display = vdRender.DisplayMode.PRINT_MAX;
                // Meter progress events are requested only when a document exists and its
                // MeterProgress asks for them on paint.
                Draw(Render, tmpGr, tmpBmp, false, Document != null && Document.MeterProgress.RaiseOnPaint);
                Render.Display = oldDisplay;
                // The temporary image is the same size as the target, so an unscaled copy at 0,0
                // fills it exactly.
                vdRender.DrawImageUnscaled(gr, tmpBmp, 0, 0);
                tmpBmp.Dispose();
                tmpGr.Dispose();
            }
            else
            {
                // When the format already matches, the layout draws straight into the caller's
                // bitmap with no copy.
                Draw(Render, gr, bmp, false, Document != null && Document.MeterProgress.RaiseOnPaint);
            }
            gr.Dispose();
        }
        /// <summary>
        /// Renders the passed area of the layout into the passed graphics, split in tiles of SplitSize pixels when needed.
        /// </summary>
        public void RenderToGraphics(Graphics gr, Box RenderingArea, int graphicsXorigin, int graphicsYorigin, int destWidthPix, int destHeightPix, int SplitSize)
        {
            // StartThread and EndThread bracket the whole render, including every tile of a split
            // render.
            Document.StartThread("RenderToGraphics");
            // A single full-size pass is used only when no tile size is given and the renderer is
            // not OpenGL; OpenGL always takes the tiled path.
            if (SplitSize == 0 && !Render.IsOpenGLRender)
            {
                InternalRenderToGraphics(vdRender.DisplayMode.PRINT_MAX, gr, null, RenderingArea, graphicsXorigin, graphicsYorigin, destWidthPix, destHeightPix, false, true, false);
            }
            else
            {
                // An empty or null area falls back to the current clip bounds; otherwise a copy is
                // made so the caller's box is left unchanged.
                Box area;
                if (RenderingArea == null || RenderingArea.IsEmpty)
                    area = Render.ClipBounds.ToBox();
                else
                    area = new Box(RenderingArea);
                // The area is widened to the destination's aspect ratio around its midpoint, using
                // the smaller scale so all of it fits. Example: area 100x50 to 800x600 pixels
                // gives scaleX 8, scaleY 12, scale 8, height 75, 0.125 units per pixel, width 100,
                // so the area becomes 100x75.
                double scaleX = destWidthPix / area.Width;
                double scaleY = destHeightPix / area.Height;
                double scale = Math.Min(scaleX, scaleY);
                double height = destHeightPix / scale;
                double unitsPerPixel = height / destHeightPix;
                double width = destWidthPix * unitsPerPixel;
                area = new Box(area.MidPoint - new gPoint(width / 2.0, height / 2.0), area.MidPoint + new gPoint(width / 2.0, height / 2.0));
                int memorySize = 0;
                // A zero SplitSize, which reaches here only for OpenGL, uses
                // MaxRenderingScreenSize as the tile size; for OpenGL any tile size is also
                // clamped to that maximum.
                System.Drawing.Size tileSize = new System.Drawing.Size(SplitSize, SplitSize);
                if (SplitSize == 0)
                    tileSize = new System.Drawing.Size(Render.GlobalProperties.MaxRenderingScreenSize.Width, Render.GlobalProperties.MaxRenderingScreenSize.Height);
                if (Render.IsOpenGLRender)
                    tileSize = new System.Drawing.Size(Math.Min(tileSize.Width, Render.GlobalProperties.MaxRenderingScreenSize.Width), Math.Min(tileSize.Height, Render.GlobalProperties.MaxRenderingScreenSize.Height));
                // SplitRender divides the full view into tile views with their own extents and
                // pixel origins, and reports through memorySize the bitmap memory the tiles need.
                vdArray<vdRenderViewProperties> tiles = vdGlobals.SplitRender(new vdRenderViewProperties(area.Height, area.MidPoint, destWidthPix, destHeightPix, new System.Drawing.Point(graphicsXorigin, graphicsYorigin), Render.PerspectiveMod), ref memorySize, tileSize.Width, tileSize.Height);
                int oldMaxBmpMemorySize = Document.GlobalRenderProperties.MaxBmpMemorySize;
                // MaxBmpMemorySize is raised to the tile requirement only for the loop and
                // restored afterwards, so the document's own limit is kept for later renders.
                Document.GlobalRenderProperties.MaxBmpMemorySize = memorySize;
                foreach (vdRenderViewProperties tile in tiles)
                {
                    // Each tile is drawn as a separate PRINT_MAX render at its own upper-left
                    // pixel and size on the same Graphics, and together the tiles make up the full
                    // image.
                    InternalRenderToGraphics(vdRender.DisplayMode.PRINT_MAX, gr, null, tile.Extends, tile.mUL.X, tile.mUL.Y, tile.mWidth, tile.mHeight, false, true, false);
                }
                Document.GlobalRenderProperties.MaxBmpMemorySize = oldMaxBmpMemorySize;
            }
            Document.EndThread();
        }
        /// <summary>
        /// Draws the given area into gr through a temporary MultiRender set up from this layout's
        /// Render. With no bitmap given, it picks how to draw: on Windows a memory DC keeps the
        /// default render type and a memory bitmap; a plain DC with a Wire2d render draws directly
        /// with Wire2dGdiPlus; other DC types use vdrawglRender. Off Windows it always uses
        /// vdrawglRender. Returns the status from Draw.
        /// </summary>
        internal vdRender.DrawStatus InternalRenderToGraphics(vdRender.DisplayMode dispMode, Graphics gr, Bitmap _bmp, Box RenderingArea, int Xorigin, int Yorigin, int destWidthPix, int destHeightPix, bool BreakOnMessage, bool FireMeterProgress, bool screenPaint)
        {
            System.Type renderType = null;
            Bitmap bmp = _bmp;
            Graphics bmpGraphics = gr;
            vdRender.Mode renderMode = Render.RenderMode;
            if (bmp == null)
            {
                bool useMemoryBitmap = true;
                if (Kernel32.IsWindowsPlatform)
                {
                    // The HDC is taken only to read its GDI object type and is released at once,
                    // because gr cannot be used by GDI+ while its HDC is held.
                    IntPtr hdc = gr.GetHdc();
                    ObjectType objType = GDI.GetObjectType(hdc);
                    gr.ReleaseHdc(hdc);
                    if (objType != ObjectType.OBJ_MEMDC)
                    {
                        if (objType == ObjectType.OBJ_DC && Render.IsWire2d)
                        {
                            useMemoryBitmap = false;
                            renderMode = vdRender.Mode.Wire2dGdiPlus;
                        }
                        renderType = typeof(vdrawglRender);
                    }
                }
                else
                {
                    renderType = typeof(vdrawglRender);
                }
                if (useMemoryBitmap)
                {
                    // The memory bitmap takes the Graphics' DPI, and the existing content of gr is
                    // copied into it first, so the drawing lands on top of what was already there.
                    bmp = new Bitmap(destWidthPix, destHeightPix, BitmapWrapper.DefaultPixelFormat);
                    bmp.SetResolution(gr.DpiX, gr.DpiY);
                    bmpGraphics = Graphics.FromImage(bmp);
                    GDI.CopyGraphics(gr, bmpGraphics, 0, 0, 0, 0, destWidthPix, destHeightPix);
                }
            }
            // SCREEN_BITMAP_PIXEL_FORMAT forces vdrawglRender whatever was chosen above.
            if (dispMode == vdRender.DisplayMode.SCREEN_BITMAP_PIXEL_FORMAT)
                renderType = typeof(vdrawglRender);
            MultiRender render = new MultiRender(renderType);
            // The temporary render copies the layout render's settings and the document's global
            // render properties, so it draws like the layout without changing the layout's own
            // Render.
            render.MatchProperties(Render);
            render.GlobalProperties = Document.GlobalRenderProperties;
            render.UpperLeft = new System.Drawing.Point(Xorigin, Yorigin);
            // When a temporary bitmap was made, drawing starts at its own 0,0 corner, and the
            // requested origin is applied later, when the bitmap is copied onto gr.
            if (_bmp != bmp)
                render.UpperLeft = new System.Drawing.Point(0, 0);
            render.Width = destWidthPix;
            render.Height = destHeightPix;
            if (RenderingArea == null || RenderingArea.IsEmpty)
                RenderingArea = Render.ClipBounds.ToBox();
            gPoint center;
            // GetFittingViewSize returns the view height and center that fit RenderingArea into
            // this render's pixel size.
            double viewSize = render.GetFittingViewSize(RenderingArea, out center);
            render.ViewSize = viewSize;
            render.ViewCenter = center;
            render.Display = dispMode;
            gr.PageUnit = GraphicsUnit.Pixel;
            render.RenderMode = renderMode;
            if (BreakOnMessage)
                render.BreakOnMessage = MessageManager.BreakMessageMethod.All;
            // For screen paints, grips are drawn through an OnDrawAfter handler that is attached
            // only for this draw; removing it with a new delegate works because delegates compare
            // by target and method.
            if (screenPaint)
                Document.OnDrawAfter += new vdDocument.DrawAfterEventHandler(Document_OnDrawAfter_InternalRenderToGraphics);
            vdRender.DrawStatus status = Draw(render, bmpGraphics, bmp, false, FireMeterProgress);
            if (screenPaint)
                Document.OnDrawAfter -= new vdDocument.DrawAfterEventHandler(Document_OnDrawAfter_InternalRenderToGraphics);
            // The temporary render is destroyed after every draw, whatever the status.
            render.Destroy(false);
            // The temporary bitmap is copied onto gr at the requested origin and then disposed
            // together with its Graphics.
            if (_bmp != bmp)
            {
                vdRender.DrawImageUnscaled(gr, bmp, Xorigin, Yorigin);
                bmp.Dispose();
                bmpGraphics.Dispose();
            }
            return status;
        }
        /// <summary>
        /// Draw has pushed a frozen-actions state, so false is pushed here so the action manager
        /// can draw grips, and the state is popped afterwards to keep the stack balanced.
        /// </summary>
        private void Document_OnDrawAfter_InternalRenderToGraphics(object sender, vdRender render)
        {
            Document.FreezeActionsStack.Push(false);
            MiviTro.Professional.Actions.ActionManager manager = GetActionManager();
            if (manager != null)
                manager.PureDrawGrips(render);
            Document.PopFreezeActions();
        }
        /// <summary>
        /// Overload that draws at pixel origin 0,0.
        /// </summary>
        internal vdRender.DrawStatus InternalRenderToGraphics(vdRender.DisplayMode dispMode, Graphics gr, Bitmap bmp, Box RenderingArea, int destWidthPix, int destHeightPix, bool BreakOnMessage, bool FireMeterProgress, bool screenPaint)
        {
            return InternalRenderToGraphics(dispMode, gr, bmp, RenderingArea, 0, 0, destWidthPix, destHeightPix, BreakOnMessage, FireMeterProgress, screenPaint);
        }
        /// <summary>
        /// Hook that Draw calls after render.Init and before StartDraw; it does nothing in this
        /// class.
        /// </summary>
        internal virtual void PrepareRenderStartDraw()
        {
        }
        /// <summary>
        /// Shared drawing core: binds gr and MemBmp to the render, sets extents, background and
        /// pen, draws the entities and unbinds again. With no Document it returns Successed without
        /// drawing. Action freezing, undo and modify events are pushed at the start and popped at
        /// the end, so no edits are recorded while drawing.
        /// </summary>
        private vdRender.DrawStatus Draw(vdRender render, Graphics gr, Bitmap MemBmp, bool InitTimer, bool FireMeterProgress)
        {
            vdRender.DrawStatus status = vdRender.DrawStatus.Successed;
            if (Document == null)
                return status;
            render.graphics = gr;
            render.MemoryBitmap = MemBmp;
            // With a memory bitmap, the render's size comes from the bitmap and overrides any
            // width and height set by the caller.
            if (MemBmp != null)
            {
                render.Width = render.MemoryBitmap.Width;
                render.Height = render.MemoryBitmap.Height;
            }
            Document.PushFreezeActionsTrue();
            Document.UndoHistory.PushEnable(false);
            Document.FreezeModifyEvents.Push(true);
            // A paper-space layout whose active viewport can draw maximized skips the 3D extents
            // update, the grid and the printer paper.
            bool viewMaximized = !IsModelLayout && ActiveViewPort != null && ActiveViewPort.CanDrawViewMaximized;
            // The drawing extents are a copy of the entities' bounding box, so the render never
            // holds the collection's own box.
            render.DrawingExtents = new Box(Entities.GetBoundingBox(true, false, FireMeterProgress));
            if (!viewMaximized)
            {
                if (Document.mIsOnPaint)
                    Update3DRenderDrawingExtents(render);
                if (GridMeasure != null)
                    GridMeasure.StartRendering(render);
            }
            vdRender.Mode oldMode = render.RenderMode;
            // Wire2dGdiPlus is swapped for Wire2d off Windows for this draw only; the original
            // mode is restored after drawing.
            if (oldMode == vdRender.Mode.Wire2dGdiPlus && !Kernel32.IsWindowsPlatform)
                render.RenderMode = vdRender.Mode.Wire2d;
            render.Palette = Document.Palette.AsSystemPalette();
            render.Init();
            PrepareRenderStartDraw();
            render.StartDraw(true);
            // The background, entities and end of drawing run only when StartDraw actually started
            // the render; the cleanup below runs in both cases.
            if (render.Started)
            {
                // The layout clears the background only when the document's background event does
                // not handle it: white plus printer paper when the paper is drawn, else the
                // palette background when BkColorEx is empty, else BkColorEx.
                if (Document != null && !Document.RaiseOnDrawBackground(render))
                {
                    if (!viewMaximized && CanDrawPrinterPaper(render))
                    {
                        render.Clear(Color.FromArgb(255, 255, 255), false);
                        Printer.DrawPaper(render);
                    }
                    else if (vdRender.IsColorEmpty(BkColorEx))
                        render.Clear(Document.Palette.Background);
                    else
                        render.Clear(BkColorEx);
                }
                // The timer handler is attached just for the entity draw and detached before
                // EndDraw, and InitTimer(false) then turns the timer off.
                render.OnTimerPassed += new vdRender.TimerPassed(render_OnTimerPassed);
                render.InitTimer(InitTimer);
                // Entities start from a default pen in the palette foreground with zero width,
                // popped right after they are drawn.
                render.PushPenstyle(render.Palette.Forground, 0.0, (LineType)null);
                status = PureDrawEntities(this, render, (vdSectionClips)null, FireMeterProgress);
                render.PopPenstyle();
                render.OnTimerPassed -= new vdRender.TimerPassed(render_OnTimerPassed);
                render.InitTimer(false);
                render.EndDraw();
            }
            render.RenderMode = oldMode;
            // Clearing graphics and MemoryBitmap stops the render from holding on to the caller's
            // objects after the draw.
            render.graphics = null;
            render.MemoryBitmap = null;
            Document.PopFreezeActions();
            Document.UndoHistory.PopEnable();
            Document.FreezeModifyEvents.Pop();
            return status;
        }
        #endregion
        #region Zoom
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\AddCurentZoomToHistory.xml 
        /// </SUMMARY>
        public void AddCurentZoomToHistory()
        {
            // An empty command id turns off the duplicate check, so each call pushes an entry.
            AddCurentZoomToHistory("");
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\AddCurentZoomToHistory_String.xml 
        /// </SUMMARY>
        public void AddCurentZoomToHistory(string commandid)
        {
            // Locking on the layout keeps this push and the pop in ZoomPrevious from running at
            // the same time.
            lock (this)
            {
                // A non-empty id equal to the top entry's id skips the push, so repeated calls
                // from one command store one entry; calling twice with the same id pushes only
                // once.
                if (commandid != "" && zoomHistoryStack.Count > 0)
                {
                    if (zoomHistoryStack.Peek().CommandId == commandid)
                        return;
                }

                // The entry stores ViewCenter, ViewSize and World2ViewMatrix, which are exactly
                // the values ZoomPrevious restores.
                zoomHistory curZoom = new zoomHistory(ViewCenter, ViewSize, World2ViewMatrix);
                curZoom.CommandId = commandid;
                zoomHistoryStack.Push(curZoom);
            }
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomPrevious.xml 
        /// </SUMMARY>
        public bool ZoomPrevious()
        {
            lock (this)
            {
                // An empty history returns false and leaves the view unchanged.
                if (zoomHistoryStack.Count == 0)
                    return false;
                // The entry is popped before it is restored, and restoring pushes no new entry, so
                // repeated calls walk further back.
                zoomHistory zh = zoomHistoryStack.Pop();

                // The three view assignments are wrapped in one "ZOOM" undo group, so a single
                // undo reverts all of them; this method uses Document without a null check.
                Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

                ViewCenter = zh.ViewCenter;
                ViewSize = zh.ViewSize;
                World2ViewMatrix = zh.World2ViewMatrix;

                Document.UndoHistory.StoreUndoGroup(false, "ZOOM");

                return true;
            }
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomWindow.xml 
        /// </SUMMARY>
        public void ZoomWindow(gPoint w1, gPoint w2)
        {
            // The current view is recorded before it changes, so ZoomPrevious can return to it;
            // undo grouping is skipped when there is no document.
            AddCurentZoomToHistory();
            if (Document != null)
                Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            // ViewSize is fitted to the box of the two corners and ViewCenter is their midpoint;
            // ZoomAll passes corners already transformed by World2ViewMatrix.
            ViewSize = Render.GetFittingViewSize(new Box(w1, w2));
            gPoint p = gPoint.MidPoint(w1, w2);
            ViewCenter = p;

            if (Document != null)
                Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomScale_Int_Int_Double.xml 
        /// </SUMMARY>
        public void ZoomScale(int pixelX, int pixelY, double scalefactor)
        {
            // Zooming at a pixel is done by faking a middle-button wheel event there, with a delta
            // of +1 when the factor is above 1 and -1 otherwise.
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Middle, 1, pixelX, pixelY, scalefactor > 1 ? 1 : -1);
            double oldScale = Document.MouseWheelZoomScale;
            // The wheel scale is set to a value of at least 1 for this call only, so a factor of
            // 0.5 becomes 2, and the original value is restored after DoMouseWheelZoom.
            Document.MouseWheelZoomScale = scalefactor < 1 ? 1 / scalefactor : scalefactor;
            DoMouseWheelZoom(e, null);
            Document.MouseWheelZoomScale = oldScale;
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomScale_Double.xml 
        /// </SUMMARY>
        public void ZoomScale(double scalefactor)
        {
            AddCurentZoomToHistory();
            Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            // ViewSize is the visible height, so a factor of 2 shows twice as much and 0.5 zooms
            // in by half.
            ViewSize *= scalefactor;

            // In perspective mode the center's z moves by height times (scalefactor minus 1),
            // where height is the first minus the second component from GetNearFarHeight. Example:
            // height 10 and factor 2 add 10 to z. Heights at or below DefaultCompareZEquality
            // leave z unchanged.
            if (PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)//update the center of the perspective to make it look like we are zooming
            {
                gPoint center = new gPoint(ViewCenter);

                Vector v = Render.GetNearFarHeight();
                double height = v.x - v.y;
                if (height > MiviTro.Geometry.Globals.DefaultCompareZEquality)
                    center.z += height * scalefactor - height;
                ViewCenter = center;
            }

            Document.UndoHistory.StoreUndoGroup(false, "ZOOM");

        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomAll.xml 
        /// </SUMMARY>
        public void ZoomAll()
        {
            // Fits the union of the entity extents and the Limits, taken from user to world
            // coordinates; the union is moved into view space, the printer paper box is added when
            // the paper is drawn, and ZoomWindow does the history and undo work.
            Box b = new Box(Entities.GetBoundingBox(true, true));

            Box lim = new Box(Limits);
            lim.TransformBy(User2WorldMatrix);
            b.AddBox(lim);

            b.TransformBy(World2ViewMatrix);

            if (CanDrawPrinterPaper(null))
                b.AddBox(Printer.WhitePaperDU());

            ZoomWindow(b.Min, b.Max);
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\ZoomExtents.xml 
        /// </SUMMARY>
        public void ZoomExtents()
        {
            // With no entities it falls back to ZoomAll; otherwise the extents go through
            // Render.CurrentMatrix and are fitted, and history is recorded just before the view
            // changes.
            Box b = new Box(Entities.GetBoundingBox(true, true));
            if (b.IsEmpty)
            {
                ZoomAll();
                return;
            }
            b.TransformBy(Render.CurrentMatrix);
            gPoint center;
            double h = Render.GetFittingViewSize(b, out center);
            AddCurentZoomToHistory();

            if (Document != null)
                Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            ViewCenter = center;
            ViewSize = h;

            if (Document != null)
                Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\SetFromView.xml 
        /// </SUMMARY>
        public void SetFromView(vdView view)
        {
            // Copies the camera settings of a saved view with no zoom history or undo entry;
            // World2ViewMatrix is applied last.
            ViewCenter = view.ViewCenter;
            LensAngle = view.ViewLensAngle;
            FocalLength = view.ViewFocalLength;
            PerspectiveMod = view.ViewPerspectiveMod;
            RenderMode = view.ViewRenderMode;
            ViewSize = view.ViewSize;
            World2ViewMatrix = view.ViewWorldToViewMatrix;
        }
        /// <SUMMARY>
        /// Defines horizontal and vertical scrolling pane size properties according to the size drawn in the real layout.
        /// The scrolling pane will have the same dimensions as if the drawing had been drawn as a whole on the viewing pane.
        /// </SUMMARY>
        /// <param name="horizontal">Determines horizontal scrolling pane size according to the real drawing size.</param>
        /// <param name="vertical">Determines vertical scrolling pane size according to the real drawing size.</param>
        public void GetScrollingProperties(out ScrollPropereties horizontal, out ScrollPropereties vertical)
        {
            // Fills scrollbar ranges in pixels from the drawing extents and the visible area. Of
            // the two boxes, big is the wider one and small the narrower one, in view space,
            // before both go to pixels; the range covers both, the page step is the small box's
            // size with a floor of 4, and the line step is a quarter of that. Example: drawing
            // 0..1000 and visible 200..600 give range 0..1000, page 400, step 100, value 200.
            vdRender aRender = ActiveRender;
            aRender.UpdateProperties();
            Box visiblePixels = aRender.ClipBounds.ToBox();
            // The layout's frozen layers are pushed only around the bounding-box query, so frozen
            // entities are left out of the extents.
            Document.PushLayoutFrozenLayers(ActiveViewPort);
            Box all = new Box(LayoutOrViewPortEntities().GetBoundingBox(true, false));
            Document.PopLayoutFrozenLayers();
            // With no entities, the scroll range falls back to the action layout's Limits taken to
            // world coordinates.
            if (all.IsEmpty)
            {
                // get the layout extend if there is not a drawing at the moment ...
                Box layoutPaper = new Box(Document.ActionLayout.Limits);
                layoutPaper.TransformBy(Document.User2WorldMatrix);
                all = new Box(layoutPaper);
            }
            // The render's drawing extents are set to a copy of the world-space box before it is
            // moved into view space.
            aRender.DrawingExtents = new Box(all);
            all.TransformBy(aRender.CurrentMatrix);

            Box pix = new Box(all);

            Box big, small;
            bool isPixLarger = false;
            if (pix.Width > visiblePixels.Width)
            {
                isPixLarger = false;
                big = new Box(pix);
                small = new Box(visiblePixels);
            }
            else
            {
                isPixLarger = true;
                small = new Box(pix);
                big = new Box(visiblePixels);
            }
            big.TransformBy(aRender.View2PixelMatrix);
            small.TransformBy(aRender.View2PixelMatrix);
            double minX = Math.Min(big.Left, small.Left);
            double maxX = Math.Max(big.Right, small.Right);
            double largeChange = Math.Max(4, small.Width);
            double smallChange = largeChange / 4;
            double orgX;
            // When the drawing is no wider than the visible area, the value is measured back from
            // the drawing's right edge; otherwise it is the visible box's left edge. Either way it
            // is clamped into the range.
            if (isPixLarger)
                orgX = minX + (maxX - small.Right);
            else
                orgX = small.Left;
            orgX = Math.Max(minX, orgX);
            orgX = Math.Min(maxX, orgX);

            horizontal.Minimum = (int)minX;
            horizontal.Maximum = (int)maxX;
            horizontal.LargeChange = (int)largeChange;
            horizontal.SmallChange = (int)smallChange;
            horizontal.Value = (int)orgX;

            // The vertical bar follows the same steps using Height, Bottom and Top; minX and maxX
            // are reused for the vertical range.
            if (pix.Height > visiblePixels.Height)
            {
                isPixLarger = false;
                big = new Box(pix);
                small = new Box(visiblePixels);
            }
            else
            {
                isPixLarger = true;
                small = new Box(pix);
                big = new Box(visiblePixels);
            }
            big.TransformBy(aRender.View2PixelMatrix);
            small.TransformBy(aRender.View2PixelMatrix);
            minX = Math.Min(big.Bottom, small.Bottom);
            maxX = Math.Max(big.Top, small.Top);
            largeChange = Math.Max(4, small.Height);
            smallChange = largeChange / 4;
            if (isPixLarger)
                orgX = minX + (maxX - small.Top);
            else
                orgX = small.Bottom;

            orgX = Math.Max(minX, orgX);
            orgX = Math.Min(maxX, orgX);

            vertical.Minimum = (int)minX;
            vertical.Maximum = (int)maxX;
            vertical.LargeChange = (int)largeChange;
            vertical.SmallChange = (int)smallChange;
            vertical.Value = (int)orgX;

        }

        #endregion
        #region UCS
        /// <summary>
        /// A copy is pushed so later changes to World2UserMatrix do not change the stored entry.
        /// </summary>
        private void AddCurrentWorld2UserToStack()
        {
            mWorld2UserStack.Push(new Matrix(World2UserMatrix));
        }
        #region IvdLayout Members
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\UCS.xml 
        /// </SUMMARY>
        public void UCS(string ucsType)
        {
            // Names are compared case-insensitively: WORLD applies a new default Matrix, VIEW
            // applies World2ViewMatrix, PREV steps back; null or any other name does nothing.
            if (ucsType != null && string.Compare(ucsType, "WORLD", true) == 0)
            {
                UCS(new Matrix());
                return;
            }
            if (ucsType != null && string.Compare(ucsType, "VIEW", true) == 0)
            {
                UCS(World2ViewMatrix);
                return;
            }
            if (ucsType != null && string.Compare(ucsType, "PREV", true) == 0)
            {
                UCSPrevious();
                return;
            }
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\UCS_Matrix.xml 
        /// </SUMMARY>
        public void UCS(Matrix mat)
        {
            // The first call puts the current matrix at the bottom of the stack so UCSPrevious can
            // return to it. Example: empty stack with current A, UCS(B) leaves [A, B], and
            // UCSPrevious then restores A.
            if (mWorld2UserStack.Count == 0)
                mWorld2UserStack.Push(new Matrix(World2UserMatrix));
            World2UserMatrix = mat;
            AddCurrentWorld2UserToStack();
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\UCS_gPoint_gPoint_gPoint.xml 
        /// </SUMMARY>
        public void UCS(gPoint origin, gPoint xdir, gPoint ydir)
        {
            // The X and Y directions run from the origin to each point and are normalized before
            // SetFrom builds the matrix.
            Vector vxdir = new Vector(xdir - origin);
            vxdir.Normalize();

            Vector vydir = new Vector(ydir - origin);
            vydir.Normalize();

            Matrix mat = new Matrix();
            mat.SetFrom(origin, vxdir, vydir);
            UCS(mat);
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\UCSPrevious.xml 
        /// </SUMMARY>
        public void UCSPrevious()
        {
            // The top entry is the current UCS, so it is popped and the new top becomes current;
            // once the stack is empty, a new default Matrix is applied.
            if (mWorld2UserStack.Count == 0)
                return;
            mWorld2UserStack.Pop();
            Matrix prvtoworld = new Matrix();
            if (mWorld2UserStack.Count > 0)
                prvtoworld = mWorld2UserStack.Peek();

            World2UserMatrix = prvtoworld;
        }
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\UCS_vdNamedUCS.xml 
        /// </SUMMARY>
        public void UCS(vdNamedUCS NamedUCS)
        {
            // A named UCS goes through the same stack handling as a plain matrix.
            UCS(NamedUCS.UCSMatrix);
        }
        #endregion
        #endregion
        /// <SUMMARY>
        /// @include ..\docs\methods\vdLayout\Serialize_Serializer.xml 
        /// </SUMMARY>
        public override void Serialize(Serializer serializer)
        {
            // The base data is written first, then the layout values, each under the name string
            // passed with it, with the entity collection last.
            base.Serialize(serializer);
            serializer.Serialize(mName, "Name");
            serializer.Serialize(ColorPalette, "ColorPalette");
            serializer.Serialize(RenderingFilter, "RenderingFilter");
            serializer.Serialize(ViewCenter, "ViewCenter");
            serializer.Serialize(ViewSize, "ViewSize");
            serializer.Serialize(RenderMode, "RenderMode");
            // Optional values are written only when they differ from their defaults: matrices that
            // are not unit, colors that are not empty, a nonzero gradient angle, and sections only
            // when any exist, so a reader can find these keys absent.
            if (!World2ViewMatrix.IsUnitMatrix())
                serializer.Serialize(World2ViewMatrix, "World2ViewMatrix");
            if (!World2UserMatrix.IsUnitMatrix())
                serializer.Serialize(World2UserMatrix, "World2UserMatrix");
            if (!vdRender.IsColorEmpty(BkColorEx))
                serializer.Serialize(BkColorEx.ToArgb(), "BkColorEx");
            if (!vdRender.IsColorEmpty(BkGradientColor))
                serializer.Serialize(BkGradientColor.ToArgb(), "BkGradientColor");

            if (BkGradientAngle != 0)
                serializer.Serialize(BkGradientAngle, "BkGradientAngle");
            serializer.Serialize(CurveResolution, "CurveResolution");
            serializer.Serialize(mLimits, "Limits");

            // grid section
            serializer.Serialize(mGridSpaceX, "mGridSpaceX");
            serializer.Serialize(mGridSpaceY, "mGridSpaceY");
            serializer.Serialize(mGridMode, "mGridMode");
            serializer.Serialize(mGridDrawingStyle, "GridStyle");

            serializer.Serialize(GridMeasure, "GridMeasure");
            //snap section
            serializer.Serialize(SnapStyle, "SnapStyle");
            serializer.Serialize(SnapIso, "SnapIso");
            serializer.Serialize(mSnapMode, "mSnapMode");
            // The key strings are written as they stand, so a key such as "mSnapModeAfect" stays
            // separate from the field name it comes from.
            serializer.Serialize(mSnapModeAffect, "mSnapModeAfect");
            serializer.Serialize(mSnapSpaceX, "mSnapSpaceX");
            serializer.Serialize(mSnapSpaceY, "mSnapSpaceY");
            serializer.Serialize(SnapAngle, "SnapAngle");
            serializer.Serialize(mSnapBase, "mSnapBase");
            //others
            serializer.Serialize(mOrthoMode, "mOrthoMode");
            serializer.Serialize(mOrthoModeAxis, "mOrthoModeAxis");
            serializer.Serialize(mPolarTrack, "mPolarTrack");
            serializer.Serialize(mPolarTrackAngle, "mPolarTrackAngle");
            serializer.Serialize(mPolarTrackLock, "mPolarTrackLock");
            serializer.Serialize(mPolarTrackActionFlag, "mPolarTrackActionFlag");

            serializer.Serialize(mPrinter, "Printer");

            serializer.Serialize(ViewportLTScale, "ViewportLTScale");
            if (mSections!=null && mSections.Count > 0)
                serializer.Serialize(mSections, "Sections");

            serializer.Serialize(LensAngle, "LensAngle");
            serializer.Serialize(FocalLength, "FocalLength");
            serializer.Serialize(PerspectiveMod, "PerspectiveMod");
            serializer.Serialize(ShowUCSAxis, "ShowUCSAxis");
            serializer.Serialize(mDisableShowPrinterPaper, "DisableShowPrinterPaper");
            serializer.Serialize(ActionProperties, "ActionProperties");

            // The entities are written after every layout setting.
            serializer.Serialize(mEntities, "Entities");


        }
    }
}
