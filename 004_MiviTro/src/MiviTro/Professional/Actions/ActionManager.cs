/*
 * Acts as the layout's default idle action. As the mouse moves over figures it tracks the one
 * under the cursor that has a tooltip or URL, swaps in a hand cursor for URLs, and opens the URL
 * on a click or double-click. It forwards mouse and key input to a grip helper and draws the grips
 * of the current grip selection onto the screen. It can also snap a cursor position onto a nearby
 * grip point. UpdateToolTipUrl fills the shared mToolTipObject, which UpdateCursor, DrawToolTip
 * and ImplementToolTipUrl then read, so it must run first. The last grip paint result, kept in
 * mScreenPaintStatus, decides whether OnIdle repaints and whether snapping is allowed.
 * ToolTipDisplayProps holds the tooltip's look and draws the boxed text, and a small font
 * converter keeps its font from expanding in property grids.
 */
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Serialize;
using MiviTro.WinMessages;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MiviTro.Actions;

namespace MiviTro.Professional.Actions
{
    /// <summary>
    /// ActionManager class, to implement a new command based on MiviTro Engine framework
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true),
         System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None),
         System.Runtime.InteropServices.ComDefaultInterfaceAttribute(typeof(MiviTro.Actions.IBaseAction)),
         System.Runtime.InteropServices.GuidAttribute("C3752BF5-56D4-42cf-9C3B-4706353988F0")]
    public sealed class ActionManager : MiviTro.Actions.BaseAction
    {

        /// <summary>
        /// The layout whose document settings control tooltips, URLs, grips and grip snapping. It
        /// is set once in the constructor and cleared in Dispose. Only FixGripPos and ReFreshScreen
        /// test it for null.
        /// </summary>
        private MiviTro.Professional.vdPrimaries.vdLayout mLayout;
        /// <summary>
        /// Grip helper built over the same layout and viewport. When the document enables auto
        /// grip-on, it receives mouse and key input and supplies the grip selection.
        /// </summary>
        private ActionGripOn mGripOn;
        /// <summary>
        /// Figure under the cursor with a non-empty tooltip (when tooltips are enabled) or a
        /// non-empty URL (when URLs are enabled). It is null otherwise.
        /// </summary>
        private MiviTro.Professional.vdPrimaries.vdFigure mToolTipObject;
        /// <summary>
        /// Cursor that was showing before a URL hand cursor replaced it. UpdateCursor puts it back
        /// when the pointer leaves such a figure.
        /// </summary>
        private System.Windows.Forms.Cursor saveUrlCursor;
        /// <summary>
        /// Result of the last grip paint. Any value other than Successed makes OnIdle try again and
        /// makes FixGripPos refuse to snap.
        /// </summary>
        private MiviTro.Render.vdRender.DrawStatus mScreenPaintStatus;
        /// <summary>
        /// Control cursor replaced by StartUpActionCursor in Show and restored in Hide.
        /// </summary>
        private System.Windows.Forms.Cursor msavecursor;
        /// <summary>
        /// Break method handed to the render for the length of one DrawGrips call. ScreenPaint sets
        /// it to ActionDraw for its own paint and restores it afterwards.
        /// </summary>
        private MessageManager.BreakMessageMethod mbreakMethod;


        /// <summary>
        /// Base cleanup runs first, then the layout reference is dropped and the grip helper is
        /// disposed. After this, calls that check mGripOn for null quietly do nothing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            mLayout = null;
            if (mGripOn != null)
                mGripOn.Dispose();
            mGripOn = null;
        }

        /// <summary>
        /// The setter passes the new render on to the grip helper, so grips and this action always
        /// draw to the same target.
        /// </summary>
        public override MiviTro.Actions.ActionWrapperRender Render
        {
            get
            {
                return base.Render;
            }
            set
            {
                base.Render = value;
                if (mGripOn != null)
                {
                    mGripOn.Render = value;
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no grip helper. Otherwise it asks the helper to clear every
        /// grip, passing null.
        /// </summary>
        internal void ClearGrips()
        {
            if (mGripOn == null) return;
            mGripOn.ClearAllGrips(null);
        }
        /// <summary>
        /// The grip helper is given this action as its parent. The two flags are OR-ed into the
        /// existing value flags, so multi-object selection and perspective support are added rather
        /// than replacing other settings.
        /// </summary>
        public ActionManager(MiviTro.Professional.vdPrimaries.vdLayout layout, MiviTro.Professional.vdFigures.vdViewport viewPort)
        {
            this.mLayout = layout;
            mGripOn = new ActionGripOn(layout, viewPort, this);
            ValueTypeProp |= MiviTro.Actions.BaseAction.valueType.MULTIOBJECTSELECT;
            ValueTypeProp |= MiviTro.Actions.BaseAction.valueType.SUPPORT_PERSPECTIVEMOD;
        }

        internal bool ContainsToolTip()
        {
            return (this.mToolTipObject != null);
        }
        /// <summary>
        /// The field is reset first so a stale figure never survives a move onto empty space.
        /// Example: tooltips are disabled and the figure has tooltip "A" but no URL, so the field
        /// stays null.
        /// </summary>
        internal void UpdateToolTipUrl(BaseActionMouseEventArgs args)
        {
            mToolTipObject = null;
            vdFigure testfigure = mLayout.GetToolTipFigure(args.SelectedEntities);
            if (testfigure != null)
                if ((mLayout.Document.EnableToolTips && testfigure.ToolTip != null && testfigure.ToolTip != "")
                      || (mLayout.Document.EnableUrls && testfigure.URL != null && testfigure.URL != ""))
                    mToolTipObject = testfigure;
        }

        /// <summary>
        /// Restores any saved cursor before saving the current one again, so repeated calls keep
        /// the cursor that existed before any hand cursor. A figure that has only a tooltip leaves
        /// the restored cursor in place.
        /// </summary>
        private void UpdateCursor()
        {
            //if an original tooltip or url object exists
            if (this.mToolTipObject != null)
            {
                if (this.saveUrlCursor != null)
                    Render.control.Cursor = this.saveUrlCursor;
                this.saveUrlCursor = null;
                this.saveUrlCursor = Render.control.Cursor;
                if (this.mToolTipObject.URL != null && this.mToolTipObject.URL != "" && mLayout.Document.EnableUrls)
                {
                    // Every bit of UrlActionKey must be present in PressedKeyCode; other keys may
                    // be held as well. In double-click mode the open hand always shows, because
                    // the launch depends on the double click rather than on a key.
                    if ((((int)PressedKeyCode & (int)mLayout.Document.UrlActionKey) == (int)mLayout.Document.UrlActionKey) ||
                        (mLayout.Document.UrlActionMouse == vdDocument.UrlActionMouseEnum.DoubleClick))
                        Render.control.Cursor = MiviTro.Professional.Resources.ResourcesEx.urlhandopen;
                    else
                        Render.control.Cursor = MiviTro.Professional.Resources.ResourcesEx.urlhand;
                }
            }
            else
            {
                if (this.saveUrlCursor != null)
                    Render.control.Cursor = this.saveUrlCursor;
                this.saveUrlCursor = null;
            }
        }

        /// <summary>
        /// The tooltip is anchored at the GDI mouse position. A figure chosen only for its URL has
        /// no tooltip text, so Draw returns without painting.
        /// </summary>
        internal void DrawToolTip(MiviTro.Actions.ActionWrapperRender Render)
        {
            if (this.mToolTipObject != null && mLayout.Document.EnableToolTips)
                mLayout.Document.ToolTipDispProps.Draw(Render, this.GdiMousePos, this.mToolTipObject.ToolTip);
        }


        protected override void PureDraw()
        {

            base.PureDraw();
        }

        public override void MouseMove(System.Windows.Forms.MouseEventArgs e, MiviTro.Geometry.gPoint cursorpos, gPoint orthoPoint)
        {
            // The base handler always runs. The guards below only stop the cursor update and the
            // grip forwarding.
            base.MouseMove(e, cursorpos, orthoPoint);
            if (!IsStarted) return;
            if (Render == null) return;
            if (!ContainsMouse(e)) return;
            if (this.Render.control == null) return;
            UpdateCursor();
            // Grip hovering is skipped while perspective is on, matching KeyDown and FixGripPos,
            // which also ignore grips in perspective.
            if (mLayout.ActiveRender.PerspectiveMod != vdRender.VdConstPerspectiveMod.PerspectON && this.mGripOn != null && mLayout.Document.EnableAutoGripOn)
                this.mGripOn.MouseMove(e, cursorpos, orthoPoint);
        }

        /// <summary>
        /// Returns true only when a process was actually started. With the key trigger, the whole
        /// UrlActionKey must be held and UrlActionMouse must equal 0. With the double-click
        /// trigger, the call must come from MouseDoubleClick.
        /// </summary>
        bool ImplementToolTipUrl(bool isdoubleclick)
        {
            if (this.mToolTipObject != null)
            {
                vdFigure testfigure = mToolTipObject;
                if (testfigure != null && testfigure.URL != null && testfigure.URL != "")
                {
                    if (((((int)PressedKeyCode & (int)mLayout.Document.UrlActionKey) == (int)mLayout.Document.UrlActionKey) && (int)mLayout.Document.UrlActionMouse == 0) ||
                        (mLayout.Document.UrlActionMouse == vdDocument.UrlActionMouseEnum.DoubleClick && isdoubleclick))
                    {
                        // The copy lets the OnOpenUrl handler replace the path by reference
                        // without touching the figure's own URL string.
                        string filepath = new string(testfigure.URL.ToCharArray());
                        // A true result means a handler took care of the URL, so nothing is
                        // launched.
                        if (!mLayout.Document.RaiseOnOpenUrl(ref filepath))
                        {
                            ProcessStartInfo asking = new ProcessStartInfo(filepath, "");
                            asking.UseShellExecute = true;
                            asking.WindowStyle = ProcessWindowStyle.Normal;
                            try
                            {
                                // For a bare file name, the working directory becomes the folder
                                // where the document's own file is found, so the name resolves
                                // next to the drawing. Any exception here is swallowed and the
                                // default directory is kept.
                                if (Path.GetDirectoryName(filepath) == "") //no directory, let's try default document directory
                                {
                                    string path;
                                    if (mLayout.Document.FindFile(mLayout.Document.FileName, true, out path))
                                        asking.WorkingDirectory = Path.GetDirectoryName(path);

                                }
                            }
                            catch { } // ignore, but application will use the default

                            try
                            {
                                // A failed start is swallowed and execution falls through to
                                // return false.
                                Process child = Process.Start(asking);
                                return true;
                            }
                            catch { }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The URL check runs before the base handler, and its result is ignored. Base click
        /// handling and grip handling therefore still run after a link opens.
        /// </summary>
        public override void MouseDown(System.Windows.Forms.MouseEventArgs e)
        {

            if (!ContainsMouse(e)) return;
            ImplementToolTipUrl(false);
            base.MouseDown(e);
            if (mGripOn != null && mLayout.Document.EnableAutoGripOn)
                mGripOn.MouseDown(e);
        }

        /// <summary>
        /// If the base parser accepts the text, the action is marked parsed and finished. Otherwise
        /// the text is read as "x,y[,z]" in the given length units, turned into a pixel point, and
        /// replayed as a left-button MouseDown. Typing "10,20" therefore acts like clicking at
        /// world point (10,20). Fewer than two parts returns false, and parts after the third are
        /// ignored.
        /// </summary>
        public override bool Parse(string value, MiviTro.Geometry.Matrix user2world, MiviTro.Geometry.LUnits lunits, MiviTro.Geometry.AUnits aunits)
        {
            if (base.Parse(value, user2world, lunits, aunits))
            {
                mIsParsed = true;
                FinishAction(this);
                return true;
            }
            string[] val = value.Split(',');
            if (val.Length < 2) return false;
            MiviTro.Geometry.gPoint pt = new gPoint();
            if (val.Length > 0) pt.x = lunits.LengthFromString(val[0]);
            if (val.Length > 1) pt.y = lunits.LengthFromString(val[1]);
            if (val.Length > 2) pt.z = lunits.LengthFromString(val[2]);
            Point pt2 = Render.World2Pixelmatrix.Transform2GDIPoint(pt);
            this.MouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, pt2.X, pt2.Y, 0));
            return true;
        }
        public override void KeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.KeyDown(e);

            // Key code 27 is Esc. Any other key stops here while perspective is on, but Esc always
            // reaches the grip helper.
            if (e.KeyValue != 27) //Esc
                if (mLayout.ActiveRender.PerspectiveMod == MiviTro.Render.vdRender.VdConstPerspectiveMod.PerspectON) return;
            if (this.mGripOn != null && mLayout.Document.EnableAutoGripOn)
                this.mGripOn.KeyDown(e);
        }
        /// <summary>
        /// With auto grip-on, the helper's selection is returned. Otherwise a fresh selection of
        /// every visible figure that shows grips is built on each call. The active viewport's
        /// frozen layers are pushed around the scan so IsVisible accounts for them, and the pop is
        /// always paired with the push.
        /// </summary>
        public MiviTro.Professional.vdCollections.vdSelection GetGripSelection()
        {
            vdSelection selection = null;
            if (this.mGripOn != null && mLayout.Document.EnableAutoGripOn)
                selection = this.mGripOn.GripSelection();
            else
            {
                this.mLayout.Document.PushLayoutFrozenLayers(mLayout.ActiveViewPort);
                vdEntities ents = mLayout.LayoutOrViewPortEntities();
                selection = new vdSelection();
                selection.SetUnRegisterDocument(this.mLayout.Document);
                foreach (vdFigure figure in ents)
                {
                    if (figure.IsVisible() && figure.ShowGrips)
                        selection.AddItem(figure, true, vdSelection.AddItemCheck.Nochecking);
                }
                this.mLayout.Document.PopLayoutFrozenLayers();
            }
            return selection;
        }

        //fix current mouse to a grip position with radius of grip size
        internal bool FixGripPos(ref System.Drawing.Point gdimousepos, ref gPoint cursorpos, ref gPoint orthoPoint, bool BreakOnMessage)
        {
            // Snapping needs grips that are actually on screen. It gives up when grip snap is off,
            // perspective is active, the last grip paint did not finish, or the layout is waiting
            // for a redraw.
            bool ret = false;
            if (this.mLayout == null || this.mLayout.Document == null || !this.mLayout.Document.GripSnap) return ret;
            if (mLayout.IsPerspectiveActive) return false;
            if (mScreenPaintStatus != vdRender.DrawStatus.Successed) return false;
            if (this.mLayout.NeedRedraw) return false;
            vdSelection selection = this.GetGripSelection();
            if (selection == null || selection.Count == 0) return false;
            vdRender render = this.Render;
            if (render == null) return false;
            // The hit box is the cursor pixel grown by half the grip size on each side. Example:
            // GripSizeScaled 10 at pixel (100,100) gives the rectangle (95,95,11,11), which covers
            // x and y from 95 to 105.
            Point testpos = render.World2Pixelmatrix.Transform2GDIPoint(cursorpos);
            Rectangle rect = new Rectangle(testpos.X, testpos.Y, 1, 1);
            rect.Inflate(render.GlobalProperties.GripSizeScaled / 2, render.GlobalProperties.GripSizeScaled / 2);
            // The time budget comes from TimerBreakForSelect. Once it is used up and the window
            // has pending messages, the search stops with whatever was found so far. Subtracting
            // int TickCount values stays correct even when the counter wraps.
            int currenttimer = System.Environment.TickCount;
            int elapsedtime = 20;
            elapsedtime = this.mLayout.Document.GlobalRenderProperties.TimerBreakForSelect;


            // Actions are frozen while figures are queried, and popped once after the loop, which
            // every break leaves through.
            this.mLayout.Document.PushFreezeActionsTrue();
            foreach (vdFigure figure in selection)
            {
                if (BreakOnMessage && ((System.Environment.TickCount - currenttimer) > elapsedtime) &&
                               !MessageManager.IsMessageQueEmpty(render.WindowControlHandle, MessageManager.BreakMessageMethod.All)) break;
                if (!figure.ShowGrips) continue;
                gPoints points = figure.GetGripPoints();
                if (points == null) continue;
                var points2 = points;

                // If the owning view has sections applied, only grip points that pass
                // IsSectionVisible are tested, so a grip cut away by a section cannot be snapped
                // to.
                var owner = Owner as IvdRenderingView;
                if (owner != null)
                {

                    var sections = owner.AppliedSections();

                    if (sections != null && sections.Count > 0)
                    {
                        points2 = new gPoints();

                        foreach (var item in points)
                        {
                            if (sections.IsSectionVisible(item)) points2.Add(item);
                        }
                    }

                }


                bool broken = false;
                foreach (MiviTro.Geometry.gPoint pt in points2)
                {
                    testpos = render.World2Pixelmatrix.Transform2GDIPoint(pt);
                    // The first grip point inside the box wins. The pixel position, cursor point
                    // and ortho point are all overwritten with it, and both loops end.
                    if (rect.Contains(testpos))
                    {
                        gdimousepos = testpos;
                        cursorpos.CopyFrom(pt);
                        orthoPoint.CopyFrom(pt);
                        broken = true;
                        ret = true;
                    }
                    // The message check runs between points too, so a figure with many grips
                    // cannot hold up input for long.
                    if (broken == false && BreakOnMessage &&
                              (System.Environment.TickCount - currenttimer) > elapsedtime && !MessageManager.IsMessageQueEmpty(render.WindowControlHandle, MessageManager.BreakMessageMethod.All))
                        broken = true;
                    if (broken) break;
                }
                if (broken) break;

            }

            this.mLayout.Document.PopFreezeActions();
            return ret;
        }


        internal void ReFreshScreen()
        {
            if (mLayout == null) return;
            this.mLayout.Refresh();
        }

        /// <summary>
        /// Start drawing all gripon selections	
        /// </summary>
        internal void DrawGrips() { DrawGrips(this.Render); }
        /// <summary>
        /// Builds the grip selection for the given render and draws it. A null render is resolved
        /// to this.Render further down.
        /// </summary>
        internal void DrawGrips(ActionWrapperRender render)
        {
            vdSelection set = this.GetGripSelection();
            DrawGrips(render, set);
        }

        /// <summary>
        /// Call when Main Action is Started
        /// </summary>
        public override bool Activated()
        {
            // Split layouts refuse to activate while the document freezes actions, and never draw
            // grips here.
            if (this.mLayout is MiviTro.Professional.vdPrimaries.vdLayoutSplit)
            {
                if (mLayout.Document.FreezeActions) return false;
                return base.Activated();
            }

            if (!base.Activated()) return false;

            // When ShowGripsOnActions is set, activation returns without drawing grips. Otherwise
            // the grips are drawn as soon as activation succeeds.
            if (this.Render.GlobalProperties.ShowGripsOnActions) return true;
            DrawGrips(this.Render);

            return true;
        }
        /// <summary>
        /// Call when Main Action Canceled
        /// </summary>
        public override bool DeActivated()
        {
            // The screen is cleared before base deactivation only when ShowGripsOnActions is off,
            // which removes the grips drawn for this action.
            if (!this.Render.GlobalProperties.ShowGripsOnActions)
                this.Render.ClearScreen();
            if (!base.DeActivated()) return false;
            return true;
        }

        internal MiviTro.Render.vdRender.DrawStatus PureDrawGrips(MiviTro.Render.vdRender render)
        {
            // A render that has not started reports Successed without drawing, so callers treat
            // the grips as painted.
            if (!render.Started) return vdRender.DrawStatus.Successed;
            vdSelection set = GetGripSelection();
            return PureDrawGrips(render, set);
        }
        MiviTro.Render.vdRender.DrawStatus PureDrawGrips(MiviTro.Render.vdRender render, vdSelection set)
        {
            MiviTro.Render.vdRender.DrawStatus status = MiviTro.Render.vdRender.DrawStatus.Successed;
            if (set != null)
            {
                if (set.Count > 0)
                {
                    // Grips are drawn only while this is the overall active action, unless
                    // ShowGripsOnActions keeps them visible under other actions as well.
                    if (this.mLayout.Document.ActionLayout.OverAllActiveAction != this && !render.GlobalProperties.ShowGripsOnActions)
                        return status;

                    // Section clips from the owning view are applied only when the render has none
                    // yet, which avoids replacing clips a caller already set.
                    if (render.SectionClips == null)
                    {
                        var owner = Owner as IvdRenderingView;
                        if (owner != null)
                        {
                            var sections = owner.AppliedSections();
                            if (sections != null && sections.Count > 0)
                            {

                                render.ClearAllSectionClips();
                                render.ApplySectionClips(sections);

                            }
                        }
                    }


                    // Frozen layers and the grip-color pen are pushed before the loop and popped
                    // after it. This pairing holds even when a figure returns Break.
                    this.mLayout.Document.PushLayoutFrozenLayers(mLayout.ActiveViewPort);
                    render.PushPenstyle(render.GlobalProperties.GripColor, 0.0, null);
                    foreach (vdFigure figure in set)
                    {
                        if (figure != null)
                        {
                            // In the bounding-box group grip mode, each live group the figure
                            // belongs to also draws its bounding box. Deleted groups are skipped.
                            if (figure.BelongsTo != null && figure.BelongsTo.Count > 0 && mLayout.Document.GroupGrips == vdDocument.GroupGripsEnum.AllEntitiesTransformbyWithBoundingBox)
                            {
                                foreach (vdGroup group in figure.BelongsTo)
                                {
                                    if (group.Deleted) continue;
                                    group.DrawBoundingBoxView(render);
                                }
                            }
                            // The status returned is that of the last figure drawn. Break stops
                            // the loop so pending input can be handled, and the grips count as
                            // unfinished.
                            status = figure.PureDrawGrips(render);
                            if (status == MiviTro.Render.vdRender.DrawStatus.Break) break;
                            render.TestTimerEvent();
                        }
                    }
                    render.PopPenstyle();
                    this.mLayout.Document.PopLayoutFrozenLayers();
                }
            }
            return status;
        }



        void DrawGrips(ActionWrapperRender render, vdSelection set)
        {

            // The status is reset first, so an empty or null selection counts as fully painted.
            mScreenPaintStatus = vdRender.DrawStatus.Successed;
            if (set == null || set.Count == 0) return;
            if (render == null) render = this.Render;
            // Screen mode and the render's break method are switched for this draw and restored at
            // the end.
            bool screenmode = render.SetScreenMode(true);
            MessageManager.BreakMessageMethod breakmethod = render.BreakOnMessage;
            render.BreakOnMessage = this.mbreakMethod;
            bool started = render.Started;
            // Drawing is started, after a screen clear, only when the caller has not started it
            // already. Only a draw started here is ended here. If StartDraw does not start the
            // render, nothing is drawn and the status stays Successed.
            if (!started)
            {
                render.ClearScreen();
                render.StartDraw(false);
            }
            if (render.Started)
            {

                mScreenPaintStatus = PureDrawGrips(render, set);
                if (!started)
                    render.EndDraw();

            }
            render.SetScreenMode(screenmode);
            render.BreakOnMessage = breakmethod;
        }

        /// <summary>
        /// Runs only while the action is started and the mouse is inside the render. After base
        /// idle work, it repaints grips whose last paint was broken off.
        /// </summary>
        public override void OnIdle()
        {
            if (!IsStarted) return;
            if (Render == null) return;
            if (this.Render.control == null) return;
            Point gdimousepos = this.Render.MousePosition();
            if (!this.Render.Contains(gdimousepos)) return;

            base.OnIdle();

            if (mScreenPaintStatus != vdRender.DrawStatus.Successed)
                DrawGrips(null);
        }

        /// <summary>
        /// When a start-up action cursor is configured, the current cursor is saved and the
        /// start-up cursor is shown.
        /// </summary>
        public override void Show()
        {
            if (this.Render != null && this.Render.control != null)
                if (this.Render.GlobalProperties.StartUpActionCursor != null)
                {
                    msavecursor = this.Render.control.Cursor;
                    this.Render.control.Cursor = this.Render.GlobalProperties.StartUpActionCursor;
                }
            base.Show();
        }
        public override void Hide()
        {
            // Restores the cursor saved by Show, if any, and clears the saved value so a second
            // Hide does nothing.
            base.Hide();
            if (msavecursor != null && this.Render != null && this.Render.control != null)
                this.Render.control.Cursor = msavecursor;
            msavecursor = null;
        }
        public override void DrawAxis()
        {
            // UsesDraw is false whenever a start-up action cursor is set, and then the axis is not
            // drawn.
            if (UsesDraw)//i use custom draw as cursor so default drawings are suppressed
                base.DrawAxis();
        }
        public override void DrawPick()
        {
            // The pick box is suppressed under the same condition as the axis.
            if (UsesDraw)//i use custom draw as cursor so default drawings are suppressed
                base.DrawPick();
        }
        public override bool UsesDraw
        {
            get
            {
                // True only when no start-up action cursor is configured.
                return Render.GlobalProperties.StartUpActionCursor == null;
            }
        }
        public override bool ContainsScreenPaints
        {
            get
            {

                // Builds a grip selection on every query. Without auto grip-on, that means a full
                // scan of the layout's entities.
                vdSelection set = GetGripSelection();
                return set != null && set.Count > 0;
            }
        }
        /// <summary>
        /// Skips grip painting when the layout is about to redraw anyway. The ActionDraw break
        /// method is kept only for this paint and then restored.
        /// </summary>
        public override void ScreenPaint(ActionWrapperRender render)
        {
            if (!IsStarted) return;
            base.ScreenPaint(render);
            if (mLayout.NeedRedraw) return;
            MessageManager.BreakMessageMethod oldbreakmethod = this.mbreakMethod;
            this.mbreakMethod = MessageManager.BreakMessageMethod.ActionDraw;
            DrawGrips(null);
            this.mbreakMethod = oldbreakmethod;
        }
        public override void MouseDoubleClick(MouseEventArgs e)
        {
            base.MouseDoubleClick(e);
            // The URL check runs after base handling, with the double-click flag set so the
            // double-click trigger can fire.
            ImplementToolTipUrl(true);
        }

        /// <summary>
        /// The empty override means no base wheel handling runs for this action.
        /// </summary>
        public override void MouseWheel(MouseEventArgs e)
        {
        }
    }
    /// <summary>
    /// Reports no sub-properties, so a property grid shows the tooltip font as a single text value
    /// instead of an expandable node.
    /// </summary>
    public class vdDummyFontExpandableConverter : System.Drawing.FontConverter
    {
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context,
            object value, System.Attribute[] attributes)
        {
            return null;
        }
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(true),
         System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None),
         System.Runtime.InteropServices.ComDefaultInterfaceAttribute(typeof(IToolTipDisplayProps)),
         System.Runtime.InteropServices.GuidAttribute("B88EFC3C-4F69-467d-85DE-29AA0304F3E7")]
    [System.ComponentModel.TypeConverter(typeof(MiviTro.Serialize.vdBaseObjectExpandableObjectConverter))]
    public class ToolTipDisplayProps : BaseObject, IToolTipDisplayProps
    {
        /// <summary>
        /// Show/Hide ToolTips/URLs
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        [System.ComponentModel.TypeConverter(typeof(MiviTro.Serialize.EnumTypeConverter)),
        System.ComponentModel.Editor(typeof(MiviTro.Serialize.FlagEnumUIEditor),
                               typeof(System.Drawing.Design.UITypeEditor))]
        public enum VisibilityFlag : int { Hide = 0, Show = 1 }

        /// <summary>
        /// Hide makes Draw return before anything is painted.
        /// </summary>
        VisibilityFlag mVisibility = VisibilityFlag.Show;

        /// <summary>
        /// Get/Set the Visibility of the object.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("visibility"),
        GlobalizedDescription("Get/Set the Visibility of the object.")]
        public ToolTipDisplayProps.VisibilityFlag visibility
        {
            get
            {
                return mVisibility;
            }
            set
            {
                mVisibility = value;
            }
        }

        /// <summary>
        /// Color of the Text
        /// </summary>
        Color mTextColor = System.Drawing.Color.Black;

        /// <summary>
        /// Fill color for the tooltip rectangle.
        /// </summary>
        Color mBkColor = System.Drawing.Color.WhiteSmoke;

        /// <summary>
        /// Pen color for the tooltip frame lines.
        /// </summary>
        Color mFrameColor = System.Drawing.Color.Black;
        /// <summary>
        /// gap from the drawing position
        /// </summary>
        int mGap = 5;

        /// <summary>
        /// Horizontal text alignment inside the tooltip box. Draw always centers the text
        /// vertically.
        /// </summary>
        StringAlignment mToolTipAligment = StringAlignment.Center;
        /// <summary>
        /// Added after justification and gap are applied, and before the box is clamped to the
        /// render area.
        /// </summary>
        System.Drawing.Point mToolTipOffset = new Point(0, 0);

        /// <summary>
        /// Get/Set a gap in pixels additionally added to the tool tip relative to the draw position.
        /// </summary>
        [GlobalizedCategory("Misc"),
       GlobalizedDisplayName("Gap"),
    GlobalizedDescription("Get/Set a gap in pixels additionally added to the tool tip relative to the draw position.")]
        public int Gap
        {
            get
            {
                return mGap;
            }
            set
            {
                mGap = value;
            }
        }

        /// <summary>
        /// Left or Right to the cursor position
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        [System.ComponentModel.TypeConverter(typeof(MiviTro.Serialize.EnumTypeConverter)),
        System.ComponentModel.Editor(typeof(MiviTro.Serialize.FlagEnumUIEditor),
                               typeof(System.Drawing.Design.UITypeEditor))]
        public enum JustifyFlag : int { Right_Bottom = 0, Right_Top = 1, Left_Bottom = 2, Left_Top = 3 }
        /// <summary>
        /// By default the box sits to the right of and below the anchor point.
        /// </summary>
        JustifyFlag mjustify = JustifyFlag.Right_Bottom;

        /// <summary>
        /// Get /Set the aligment of the tool tip relative to the cursor position.
        /// </summary>
        [GlobalizedCategory("Misc"),
       GlobalizedDisplayName("Justify"),
    GlobalizedDescription("Get /Set the aligment of the tool tip relative to the cursor position.")]
        public JustifyFlag Justify
        {
            get
            {
                return mjustify;
            }
            set
            {
                mjustify = value;
            }
        }

        /// <summary>
        /// Draw the Text to the ToolTip Position
        /// </summary>
        /// <param name="Render">vdRender object</param>
        /// <param name="TestPoint">Pixel where the test cross is drawn</param>
        /// <param name="Text">Text to be displayed</param>
        public void Draw(MiviTro.Actions.ActionWrapperRender Render, System.Drawing.Point TestPoint, string Text)
        {
            // A literal backslash-n in the text becomes a line break. Example: MeasureString gives
            // 80×30 for two lines, so one line is 15 high, the box width is int(1+81.6)=82 and the
            // height is int(1+30+2.25)=33. With Right_Bottom, Gap 5 and anchor (100,100), the box
            // starts at (105,105).
            if (this.visibility == VisibilityFlag.Hide)
                return;
            if (Text == "" || Text == null) return;
            Text = Text.Replace("\\n", "\n");


            Point tooltipPos = new System.Drawing.Point(TestPoint.X - Render.UpperLeft.X, TestPoint.Y - Render.UpperLeft.Y);
            tooltipPos.X += Render.UpperLeft.X;
            tooltipPos.Y += Render.UpperLeft.Y;

            // Drawing is started only if needed and ended only when started here. The render is
            // unlocked while GDI writes straight into its bitmap, then locked again.
            bool sstarted = Render.Started;
            if (!sstarted) Render.StartDraw(true);
            if (Render.Started)
            {
                Render.UnLock(false);
                System.Drawing.Graphics gr = Render.BitmapGraphics;
                SizeF textSize = gr.MeasureString(Text, FontStyle);
                string[] arr = Text.Split(new char[] { '\n' });
                int lineCnt = 1;
                if (arr != null)
                    lineCnt = arr.Length;

                float height = textSize.Height / ((float)lineCnt);//singleLine height
                int txtWidth = (int)(1 + textSize.Width * 1.02f);
                int txtHeight = (int)(1 + textSize.Height + height * 0.15f);
                if (Justify == JustifyFlag.Right_Top)
                {
                    tooltipPos.Y -= txtHeight;
                    tooltipPos.X += Gap;
                    tooltipPos.Y -= Gap;
                }
                else
                    if (Justify == JustifyFlag.Left_Bottom)
                    {
                        tooltipPos.X -= txtWidth;
                        tooltipPos.X -= Gap;
                        tooltipPos.Y += Gap;
                    }
                    else
                        if (Justify == JustifyFlag.Left_Top)
                        {
                            tooltipPos.X -= txtWidth;
                            tooltipPos.Y -= txtHeight;
                            tooltipPos.X -= Gap;
                            tooltipPos.Y -= Gap;
                        }
                        else
                        {
                            tooltipPos.X += Gap;
                            tooltipPos.Y += Gap;
                        }
                tooltipPos.X = tooltipPos.X + ToolTipOffset.X;
                tooltipPos.Y = tooltipPos.Y + ToolTipOffset.Y;
                // The box is pushed back inside the render's right and bottom edges, then its
                // origin is clamped to at least zero. A box larger than the render therefore
                // starts at the top-left.
                if (tooltipPos.X + txtWidth > Render.Width + Render.UpperLeft.X)
                    tooltipPos.X = Render.Width + Render.UpperLeft.X - txtWidth;

                if (tooltipPos.Y + txtHeight > Render.Height + Render.UpperLeft.Y)
                    tooltipPos.Y = Render.Height + Render.UpperLeft.Y - txtHeight;

                tooltipPos.X = Math.Max(tooltipPos.X, 0);
                tooltipPos.Y = Math.Max(tooltipPos.Y, 0);

                Rectangle rect = new Rectangle(tooltipPos.X, tooltipPos.Y, txtWidth, txtHeight);



                gr.FillRectangle(new SolidBrush(this.BkColor), rect);
                StringFormat fm = new StringFormat();
                fm.Alignment = ToolTipAligment;
                fm.LineAlignment = StringAlignment.Center;
                gr.DrawString(Text, FontStyle, new SolidBrush(this.TextColor), rect, fm);
                // The frame rectangle reaches one pixel past the box on the right and bottom. The
                // two extra lines then draw a second edge just inside the bottom and right sides.
                System.Drawing.Pen mF = new System.Drawing.Pen(FrameColor, 1.0f);
                gr.DrawRectangle(mF, rect.Left, rect.Top, rect.Width, rect.Height);
                gr.DrawLine(mF, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                gr.DrawLine(mF, rect.Right - 1, rect.Bottom, rect.Right - 1, rect.Top);
                Render.Lock();
                if (!sstarted) Render.EndDraw();
            }
        }


        /// <summary>
        /// Get/Set a Boolean that indicates in which order is used to find tool tip
        /// , if it is true the last entity in the drawing that points contains a tool tip is found
        /// otherwise the first entity is found.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("UseReverseOrder"),
    GlobalizedDescription("Get/Set the order that used to find a tooltip under the cursor.")]
        public bool UseReverseOrder
        {
            get
            {
                return mUseReverseOrder;
            }
            set
            {
                mUseReverseOrder = value;
            }
        }

        /// <summary>
        /// Null falls back to the system default font in the getter.
        /// </summary>
        Font mFont;
        /// <summary>
        /// Get/Set a Font object that is used to draw the tool tip text.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("FontStyle"),
        GlobalizedDescription("Get/Set the font style used to draw the text inside the tooltip window."),
         System.ComponentModel.TypeConverter(typeof(vdDummyFontExpandableConverter))]
        public System.Drawing.Font FontStyle
        {
            get
            {
                if (mFont == null)
                    mFont = System.Drawing.SystemFonts.DefaultFont;
                return mFont;
            }
            set
            {
                mFont = value;
            }
        }

        /// <summary>
        /// Specifies the alignment of a text string relative to its layout rectangle.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("ToolTipAligment"),
        GlobalizedDescription("Specifies the alignment of a text string relative to its layout rectangle.")]
        public System.Drawing.StringAlignment ToolTipAligment
        {
            get
            {
                return mToolTipAligment;
            }
            set
            {
                mToolTipAligment = value;
            }
        }
        /// <summary>
        /// Get/Set a Color object that is used to draw the tool tip text.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("TextColor"),
        GlobalizedDescription("Get/Set the color used to draw the text inside the tooltip window")]
        public System.Drawing.Color TextColor
        {
            get
            {
                return mTextColor;
            }
            set
            {
                mTextColor = value;
            }
        }
        /// <summary>
        /// Get/Set a Color object that is used to fill the tool tip background.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("BkColor"),
        GlobalizedDescription("Get/Set the color used to fill the background of the tooltip window.")]
        public System.Drawing.Color BkColor
        {
            get
            {
                return mBkColor;
            }
            set
            {
                mBkColor = value;
            }
        }

        /// <summary>
        /// Get/Set a Color object that is used to draw the border rectangle of the tool tip .
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("FrameColor"),
        GlobalizedDescription("Get/Set the color used to draw a frame rectangle of the tooltip window.")]
        public System.Drawing.Color FrameColor
        {
            get
            {
                return mFrameColor;
            }
            set
            {
                mFrameColor = value;
            }
        }
        /// <summary>
        /// Get/Set a Point that Indicates the offset of the tooltip from the cursor in pixels.
        /// </summary>
        [GlobalizedCategory("Misc"),
        GlobalizedDisplayName("ToolTipOffset"),
        GlobalizedDescription("Get/Set a Point that Indicates the offset of the tooltip from the cursor in pixels.")]
        public System.Drawing.Point ToolTipOffset
        {
            get
            {
                return mToolTipOffset;
            }
            set
            {
                mToolTipOffset = value;
            }
        }


        /// <summary>
        /// Defaults to true, so the last entity found under the point is used.
        /// </summary>
        bool mUseReverseOrder = true;
        /// <summary>
        /// If the sans-serif font cannot be created, mFont stays null and FontStyle falls back to
        /// the system default font.
        /// </summary>
        public ToolTipDisplayProps(ToolTipDisplayProps.JustifyFlag justify = JustifyFlag.Right_Bottom)
        {
            Justify = justify;
            try
            {
                mFont = new System.Drawing.Font(FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Regular);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the font's text form, which is what the property grid displays for this object.
        /// </summary>
        public override string ToString()
        {
            return FontStyle.ToString();
        }
        /// <summary>
        /// Accepts "r,g,b" or "r,g,b,a", with optional surrounding parentheses. Example:
        /// "(255,0,0)" gives opaque red, and "0,0,255,128" gives blue with alpha 128. Text with no
        /// comma, fewer than three parts, or any part that is not a number from 0 to 255 returns
        /// Gray. Parts after the fourth leave alpha at 255 and are ignored.
        /// </summary>
        static System.Drawing.Color ColorFromString(string color)
        {
            try
            {
                if (color != null && color.IndexOf(',') != -1)
                {
                    color = color.Trim('(', ')');
                    string[] obj = color.Split(new char[] { ',' });

                    if (obj.Length >= 3)
                    {
                        byte alpha = 255;
                        if (obj.Length == 4)
                            alpha = byte.Parse(obj[3]);
                        return System.Drawing.Color.FromArgb(alpha, byte.Parse(obj[0]), byte.Parse(obj[1]), byte.Parse(obj[2]));
                    }
                }
            }
            catch
            {

            }
            return System.Drawing.Color.Gray;
        }
        /// <summary>
        /// The font size is measured in pixels. Aligment is cast straight to StringAlignment, and
        /// each color string goes through ColorFromString, so a malformed color becomes Gray.
        /// </summary>
        public void Modify(string FontFamilyName, int FontSize, int FontStyle, int Aligment, string TextColor, string BkColor, string FrameColor)
        {
            this.FontStyle = new System.Drawing.Font(FontFamilyName, FontSize, (System.Drawing.FontStyle)FontStyle, System.Drawing.GraphicsUnit.Pixel);
            this.ToolTipAligment = (System.Drawing.StringAlignment)Aligment;
            this.TextColor = ColorFromString(TextColor);
            this.BkColor = ColorFromString(BkColor);
            this.FrameColor = ColorFromString(FrameColor);
        }
        /// <summary>
        /// Replaces the whole offset. Draw adds it to the justified position before clamping.
        /// </summary>
        public void SetOffsetXY(int x, int y)
        {
            ToolTipOffset = new System.Drawing.Point(x, y);
        }
    }
}
