/*
 * Runs the stack of interactive actions that a layout hosts and turns mouse activity into hit
 * tests against its entities. ActionAdd deactivates and hides the current top action, starts the
 * new one, pushes it, wires its events to the handlers here, and can then cancel it again on
 * permission, perspective or start-event checks. The mouse-move handler runs a small pick-box
 * Select3d scan at the cursor, drives the hovered figure's enter, leave and move callbacks, and
 * records the scan's status in the event arguments. The idle-timer handler reads that status to
 * decide whether to rerun the scan. The Select3d overloads all end in one routine that draws the
 * scene through the selection render while action freezing, frozen layers and the lock-layer check
 * are temporarily changed.
 */
using System;
using System.Xml;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Actions;
using System.Collections;
using MiviTro.Professional.ActionUtility;
using System.Runtime.InteropServices;
using MiviTro.Render;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.WinMessages;
using MiviTro.Professional.Actions;
using MiviTro.Professional.UndoRedo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.DragDrop;
using System.Drawing.Imaging;
using System.IO;
using MessageBox = System.Windows.Forms.MessageBox;
using SystemException = System.SystemException;

namespace MiviTro.Professional.vdPrimaries
{
    [TypeConverter(typeof(LayoutTypeConverter))]
    [Guid("10A6351D-965C-4391-8AA7-E81C8E63B2E8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdLayout))]
    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, IvdRenderingView, IgrPrinterProperties, IHasDocument, IBaseActionContainer, Ilayout
    {
        private DropTarget mDropImplement = null;
        Utility mActionUtility;

        private Graphics mWindowGraphics;

        System.Windows.Forms.Cursor saveCursor = null;
        private double mElevation = 0;
        private vdRender.GridDrawingStyle mGridDrawingStyle = vdRender.GridDrawingStyle.Line;
        [IgnoreFromObjectWalker]
        private vdObjects.GridMeasured mGridMeasured = null;
        private bool mDisableScreenPaint = false;
        private bool mDisableShowPrinterPaper = false;

        /// <summary>
        /// Created on first use by Actions; the top of the stack is the action that receives input,
        /// and the actions beneath it are ones that a newer action hid.
        /// </summary>
        System.Collections.Stack m_Actions = null;

        internal virtual void DeActivated()
        {
            // Leaving the layout cancels whatever action is running, passing false to
            // CancelAction.
            CancelAction(false);
        }

        internal virtual void Activated()
        {
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public System.Collections.Stack Actions
        {
            get
            {
                if (m_Actions == null)
                {
                    m_Actions = new System.Collections.Stack();
                }
                return m_Actions;
            }
        }

        /// <summary>
        /// Gets the currently active mivitro action of the control;if no mivitro action
        /// exists then ActiveAction is null.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [ComVisible(false)]
        public MiviTro.Actions.BaseAction ActiveAction
        {
            get
            {
                // An empty stack gives null; otherwise Peek returns the top action without
                // removing it.
                if (this.Actions == null || this.Actions.Count == 0) return null;
                if (this.Actions != null) return (BaseAction)this.Actions.Peek();
                return null;
            }
        }
        /// <summary>
        /// Add the action immediately. After adding the action, the action 's methods like Start,Draw,
        /// StartDrawActions would be occured.
        /// </summary>
        /// <param name="action">mivitro action</param>
        [ComVisible(false)]
        public void ActionAdd(MiviTro.Actions.BaseAction action)
        {
            // When a viewport is active and this stack already holds an action, the new action
            // goes to the viewport's own stack and nothing is pushed here; with an empty stack the
            // action lands on the layout even if a viewport is active.
            if (ActiveViewPort != null && this.Actions.Count > 0)
            {
                ActiveViewPort.ActionAdd(action);
                return;
            }

            if (ActiveAction != null)
            {
                // The running action can refuse to be replaced, and then the new action is dropped
                // without being started. Otherwise the old action stays on the stack beneath the
                // new one, deactivated and hidden.
                if (!ActiveAction.AllowDeactivateFromAction(action))
                    return;

                ActiveAction.DeActivated();
                ActiveAction.Hide();
            }

            action.SetsupportObjectSnapObject(Document);

            // Unless the document preserves the osnap mode, each new action takes the document's
            // current osnap mode as its override.
            if (!Document.OsnapModePreserve)
                action.OsnapOverrideMode = Document.osnapMode;

            action.Render = mRender.ActionRender;
            action.OnWorldToUserMatrix += new BaseAction.WorldToUserMatrix(action_OnWorldToUserMatrix);
            // Start runs before this method sets Owner and before the push, so during Start the
            // action is not yet ActiveAction.
            action.Start();
            action.Owner = this;
            this.Actions.Push(action);

            // Cancel and finish both go to FinishAction, so an action that ends either way leaves
            // through the same path.
            action.OnCancel += new BaseAction.ActionCancel(FinishAction);
            action.OnFinish += new BaseAction.ActionFinish(FinishAction);
            action.OnDrawOsnaps += new BaseAction.DrawOsnapsEventHandler(action_OnDrawOsnaps);
            action.OnDraw += new BaseAction.ActionDraw(action_OnDraw);
            action.OnDrawAfter += new BaseAction.ActionDrawAfter(action_OnDrawAfter);
            action.OnGetFixPosition += new BaseAction.OnGetFixPositionEventHandler(action_OnGetFixPosition);
            action.OnShow += new BaseAction.OnShowEventHandler(action_OnShow);
            action.OnHide += new BaseAction.OnHideEventHandler(action_OnHide);
            action.OnJobLoopEx += new BaseAction.JobLoopExEventHandler(action_OnJobLoop);

            action.OnMouseMove += new BaseAction.ActionMouseEventHandler(action_OnMouseMove);
            action.OnMouseEnter += new BaseAction.ActionMouseEventHandler(action_OnMouseEnter);
            action.OnMouseLeave += new BaseAction.ActionMouseEventHandler(action_OnMouseLeave);
            action.OnTimerIdle += new BaseAction.ActionMouseEventHandler(action_OnTimerIdle);
            action.OnMouseDown += new BaseAction.ActionMouseEventHandler(action_OnMouseDown);
            action.OnMouseUp += new BaseAction.ActionMouseEventHandler(action_OnMouseUp);
            action.OnMouseDoubleClick += new BaseAction.ActionMouseEventHandler(action_OnMouseDoubleClick);

            //hook the events and performs the activate
            if (IsActive && IsDocumentRegister && OverAllActiveActions != null)
            {
                // Activated is called only when the layout is active, registered with its
                // document, and OverAllActiveActions is set.
                action.Activated();
            }

            if (Document != null)
                Document.RaiseActionAdded(action);

            // The permission check comes after the action has been started, pushed and announced
            // through RaiseActionAdded, so a denied action is started and then cancelled through
            // its own CancelAction.
            if (Document != null && !Document.FileProperties.IsActionAllowed(action))
            {
                Document.RaiseGenericError("Action", "File does not have permission to Edit");
                action.CancelAction(action);
                return;
            }

            // In perspective mode, an action whose ValueTypeProp lacks the SUPPORT_PERSPECTIVEMOD
            // bit is cancelled first, and the error is raised afterwards.
            if (this.Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON &&
                (action.ValueTypeProp & BaseAction.valueType.SUPPORT_PERSPECTIVEMOD) != BaseAction.valueType.SUPPORT_PERSPECTIVEMOD)
            {
                action.CancelAction(action);

                Document.RaiseGenericError("'ActionAdd:'", "Perspective mode does not support this action");
                return;
            }

            // A true result from RaiseActionStart vetoes the action. The name passed is the type
            // name with a prefix, so a class named Foo is reported as "BaseAction_Foo".
            if (Document.RaiseActionStart("BaseAction_" + action.GetType().Name))
            {
                action.CancelAction(action);
                return;
            }
        }

        #region Selection Preview

        [GlobalizedCategory("View")]
        [GlobalizedDisplayName("SelectionPreview")]
        [GlobalizedDescription("Get/Set the hilight preview method of entities that are over the mouse position.")]
        public vdRenderGlobalProperties.SelectionPreviewFlags SelectionPreview
        {
            get { return mSelectionPreview; }
            set { mSelectionPreview = value; }
        }

        /// <summary>
        /// Picks which preview flags apply. If the owner is not a rendering view, or the view's
        /// flags contain the DEFAULT bit, the render's global setting is used; otherwise the view's
        /// own flags are used.
        /// </summary>
        private static vdRenderGlobalProperties.SelectionPreviewFlags IsSelectionPreview(BaseAction action)
        {
            IvdRenderingView view = action.Owner as IvdRenderingView;
            if (view == null)
                return action.Render.GlobalProperties.SelectionPreview;

            if ((view.SelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.DEFAULT) != 0)
                return action.Render.GlobalProperties.SelectionPreview;

            return view.SelectionPreview;
        }
        #endregion

        /// <summary>
        /// Refresh the mivitro control. 
        /// </summary>
        public void Refresh()
        {
            RefreshGraphicsControl(null);
        }
        private void ClearSelectedEntity(BaseAction.BaseActionMouseEventArgs args, bool refreshScreen)
        {
            // Only actions that select objects track a hovered entity, so other senders have
            // nothing to clear.
            if (args.Sender == null ||
              (args.Sender.ValueTypeProp & BaseAction.valueType.OBJECTSELECT) != BaseAction.valueType.OBJECTSELECT)
                return;

            vdFigure shape = args.MouseOverEntity as vdFigure;

            if (shape != null)
                shape.MouseLeave(this, args);

            // The hover entity is cleared even when it was not a figure. The screen is repainted
            // only when a figure was actually left and the caller asked for it.
            args.SelectActionMouseOverEntity(null);

            if (shape != null && refreshScreen)
                RefreshGraphicsControl(null);
        }
        internal virtual void action_OnMouseLeave(BaseAction.BaseActionMouseEventArgs args)
        {
            ClearSelectedEntity(args, true);
        }

        internal virtual void action_OnMouseEnter(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;

            if ((args.Sender.ValueTypeProp & BaseAction.valueType.OBJECTSELECT) == 0)
                return;
        }

        /// <summary>
        /// Detects the entities of the active MiviTro's layout by using the rectangle's coordinates and then
        /// add them to the selected entities.
        /// </summary>
        /// <param name="FindInner">specify to search only for the entities that are both inner and crossing
        /// by the rectangle's boundaries or inner only to the rectangle's boundaries. If FindInner is true,
        /// then it selects the entities that are both inner and crossing to the rectangle's boundaries.</param>
        /// <param name="entities">entities to look for</param>
        /// <param name="pt">the gdi coordinates of the selection pickbox.</param>
        /// <param name="picksize">the gdi wideness and height of the selection pickbox.</param>
        /// <param name="BreakOnMessage">specifies to break the selection process whenever a windows
        /// Message is occured.</param>
        /// <param name="selectedEntities">returned selected entities</param>
        /// <returns>A Draw status variable that describes the status of selection process
        /// Break if selection process is broken. Failed if the selection process failed and 
        /// Success if the selection process had been succeeded.</returns>
        [ComVisible(false)]
        public vdRender.DrawStatus Select3d(bool FindInner,
            vdEntities entities,
            Point pt,
            int picksize,
            bool BreakOnMessage,
            out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            // Searches with every lock-layer permission enabled.
            return Select3d(FindInner, entities, MiviTro.Professional.vdObjects.vdDocument.LockLayerMethodEnum.EnableAll, pt, picksize, BreakOnMessage, out selectedEntities);
        }

        /// <summary>
        /// Detects the entities of the active MiviTro's layout by using the rectangle's coordinates and then
        /// add them to the selected entities.
        /// </summary>
        /// <param name="FindInner">specify to search only for the entities that are both inner and crossing
        /// by the rectangle's boundaries or inner only to the rectangle's boundaries. If FindInner is true,
        /// then it selects the entities that are both inner and crossing to the rectangle's boundaries.</param>
        /// <param name="entities">entities to look for</param>
        /// <param name="locklayerMethod">the lock layer method to consider when searching.</param>
        /// <param name="pt">the gdi coordinates of the selection pickbox.</param>
        /// <param name="picksize">the gdi wideness and height of the selection pickbox.</param>
        /// <param name="BreakOnMessage">specifies to break the selection process whenever a windows
        /// Message is occured.</param>
        /// <param name="selectedEntities">returned selected entities</param>
        /// <returns>A Draw status variable that describes the status of selection process
        /// Break if selection process is broken. Failed if the selection process failed and 
        /// Success if the selection process had been succeeded.</returns>
        internal vdRender.DrawStatus Select3d(bool FindInner, vdEntities entities, vdDocument.LockLayerMethodEnum locklayerMethod, Point pt, int picksize, bool BreakOnMessage, out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            int pickSize = picksize;
            // Builds a square pick box around the point. For example, pt (100,50) with picksize 7
            // gives a half size of 3 (3.5 truncated), a rectangle from (97,47) with width 7, and
            // corners (97,47), (104,47), (104,54), (97,54). Odd sizes therefore reach one pixel
            // further right and down.
            int halfPicksize = (int)(pickSize * 0.5);
            Rectangle rec = new Rectangle(pt.X - halfPicksize, pt.Y - halfPicksize, pickSize, pickSize);
            System.Drawing.Point[] pts = new Point[] { new Point(rec.Left, rec.Top), new Point(rec.Right, rec.Top), new Point(rec.Right, rec.Bottom), new Point(rec.Left, rec.Bottom) };
            // The corners are scanned as a crossing window, flagged as a single-point pick, using
            // sorting order, with no scan flags and no object snap.
            return Select3d(FindInner,
                            vdglTypes.ScanFlag.NONE,
                            MiviTro.Geometry.OsnapMode.NONE,
                            entities,
                            locklayerMethod,
                            RenderSelect.SelectingMode.CrossingWindowRectangle,
                            true,
                            pts,
                            BreakOnMessage, true, out selectedEntities);
        }

        internal vdRender.DrawStatus Select3d(bool FindInner,
            vdglTypes.ScanFlag scanFlag,
            OsnapMode osnap_mode,
            vdEntities entities,
            vdDocument.LockLayerMethodEnum locklayerMethod,
            Point pt,
            int picksize,
            bool BreakOnMessage,
            out RenderSelect.RenterSelectObjectArray selectedEntities)
        {

            // Builds the same pick box as the overload above, but keeps the caller's scan flag and
            // osnap mode.
            int pickSize = picksize;
            int halfPicksize = (int)(pickSize * 0.5);
            Rectangle rec = new Rectangle(pt.X - halfPicksize, pt.Y - halfPicksize, pickSize, pickSize);
            System.Drawing.Point[] pts = new Point[] { new Point(rec.Left, rec.Top), new Point(rec.Right, rec.Top), new Point(rec.Right, rec.Bottom), new Point(rec.Left, rec.Bottom) };

            return Select3d(FindInner,
                            scanFlag,
                            osnap_mode,
                            entities,
                            locklayerMethod,
                            RenderSelect.SelectingMode.CrossingWindowRectangle,
                            true,
                            pts,
                            BreakOnMessage, true, out selectedEntities);
        }

        internal vdRender.DrawStatus Select3d(bool FindInner,
            vdglTypes.ScanFlag scanFlag,
            OsnapMode osnap_mode,
            vdEntities entities,
            vdDocument.LockLayerMethodEnum locklayerMethod,
            RenderSelect.SelectingMode selectmode,
            bool isSinglePoint,
            object pts,
            bool BreakOnMessage,
            bool useSortingOrder,
            out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            // Starts as Successed, so when there is nothing to scan the call returns Successed
            // with selectedEntities left null.
            vdRender.DrawStatus status = vdRender.DrawStatus.Successed;
            selectedEntities = null;

            if (Document == null) { return vdRender.DrawStatus.Failed; }

            MultiRender multiRend = this.ActiveRender as MultiRender;
            if (multiRend == null) { return vdRender.DrawStatus.Failed; }

            // Fails rather than starting a second pass while any render of the multi-render is
            // already started.
            if (multiRend.IsAnyStarted())
                return vdRender.DrawStatus.Failed;

            RenderSelect selret = multiRend.Select3dRender as RenderSelect;
            if (selret == null)
                return vdRender.DrawStatus.Failed;

            // With a viewport active, the model layout's entities and sections are used instead of
            // this layout's.
            vdLayout thelayout = ((ActiveViewPort != null) ? Document.Model : this);

            bool useLights = false;
            int cntLights = 0;
            // A null entities argument means the default set: the active viewport's filtered
            // entities if there are any, otherwise the layout's own entities. Document lights are
            // included only for the model in wire-2d rendering.
            if (entities == null)
            {
                if (ActiveViewPort != null) entities = ActiveViewPort.FilterDrawEntities();
                if (entities == null) entities = thelayout.Entities;
                if (this.IsModel && Render.IsWire2d)
                {
                    useLights = true;
                    cntLights = Document.Lights.Count;
                }
            }

            // Lights alone are enough to run the scan: with 0 entities and 2 lights the count is
            // 2.
            if (entities.Count + cntLights > 0)
            {
                // Paired with PopFreezeActions further down; code added between the two must not
                // return early.
                Document.PushFreezeActionsTrue();

                selret.Init();

                PickEntityMode pickentitymode = Document.GetEntitySelectMode(ActiveRender);
                selret.SetSelectionProperties(FindInner, selectmode, pickentitymode, pts, scanFlag, isSinglePoint);

                selret.UseSortingOrder = useSortingOrder;
                selret.ObjectSnapMode = osnap_mode;
                // The render's break method is saved here and restored after Finish.
                // BreakOnMessage true lets any incoming message interrupt the scan, and false lets
                // none interrupt it.
                MiviTro.WinMessages.MessageManager.BreakMessageMethod save = selret.BreakOnMessage;

                if (BreakOnMessage)
                    selret.BreakOnMessage = MiviTro.WinMessages.MessageManager.BreakMessageMethod.All;
                else
                    selret.BreakOnMessage = MiviTro.WinMessages.MessageManager.BreakMessageMethod.None;

                PrepareRenderStartDraw();

                selret.StartDraw(true);

                // If StartDraw did not start, the scene is skipped, but Finish still runs and its
                // selected objects are still read.
                if (selret.Started)
                {
                    // Paired with PopLayoutFrozenLayers after the scene; frozen layers are taken
                    // from the active viewport.
                    Document.PushLayoutFrozenLayers(ActiveViewPort);
                    vdSectionClips sections = null;
                    if (ActiveViewPort != null)
                        sections = ActiveViewPort.AppliedSections();
                    else
                        sections = thelayout.AppliedSections();

                    vdLights lights = null;
                    if (useLights)
                        lights = Document.Lights;

                    // A true result from RaiseOnDraw skips the scan entirely, leaving the status
                    // at Successed.
                    if (Document.RaiseOnDraw(selret) == false)
                    {
                        // For the duration of the scan, the lock-layer check is the intersection
                        // of the document's method and the requested one: a permission passes only
                        // if both have it. The saved value is restored afterwards.
                        vdDocument.LockLayerMethodEnum aaa = Document.mLockLayerMethodCheck;
                        Document.mLockLayerMethodCheck = Document.LockLayerMethod & locklayerMethod;

                        // The osnap select method is installed only when the OSNAPS scan flag is
                        // set, and it is cleared after the scene in every case.
                        if ((scanFlag & vdglTypes.ScanFlag.OSNAPS) != 0)
                        {
                            Document.SetOsnapSelectMethod(selret); ;
                        }

                        try
                        {
                            // Exceptions from DrawScene are swallowed. The status then keeps its
                            // earlier value and the code continues as if the scan had completed.
                            status = vdEntities.DrawScene(Document, sections, lights, entities, selret, false);
                        }
                        catch { }

                        Document.SetOsnapSelectMethod(null);

                        // An interrupted scan keeps Break and skips notes and after-draw handlers;
                        // otherwise the final status is whatever the selection render reports.
                        if (status != vdRender.DrawStatus.Break)
                        {
                            Document.Notes.Draw(selret);
                            Document.RaiseOnDrawAfter(selret);

                            status = selret.StatusDraw;
                        }

                        Document.mLockLayerMethodCheck = aaa;
                    }
                    Document.PopLayoutFrozenLayers();
                    selret.EndDraw();
                }

                selret.Finish();
                selret.BreakOnMessage = save;
                // Callers get null, never an empty array, when nothing was hit.
                if (selret.SelectedObjects.Count > 0)
                {
                    selectedEntities = selret.SelectedObjects;
                }

                Document.PopFreezeActions();

                // Runs only inside the non-empty branch, after the freeze has been popped.
                if (ActiveViewPort != null) ActiveViewPort.ReleaseTmpProperties();
            }

            return status;
        }

        /// <summary>
        /// Timer callback that is subscribed only while HighLightMouseOverEntity draws a highlight;
        /// it refreshes the wrapper render during that long draw.
        /// </summary>
        private void ActionSelectionPreview_OnTimerPassed(object sedner)
        {
            (sedner as ActionWrapperRender).Refresh();
        }

        /// <summary>
        /// Only the action manager shows tooltips, and only when the document enables tooltips or
        /// URLs.
        /// </summary>
        bool ActionSupportToolTip(BaseAction action)
        {
            if (action is ActionManager && (Document.EnableToolTips || Document.EnableUrls))
                return true;
            return false;
        }
        bool ActionContainsToolTip(BaseAction action)
        {
            // Any action that is not an action manager has no tooltip.
            ActionManager am = action as ActionManager;
            if (am == null)
                return false;

            return am.ContainsToolTip();
        }


        internal void action_OnTimerIdle(BaseAction.BaseActionMouseEventArgs args)
        {
            // Acts only for a started action whose render has a control, and only while the mouse
            // is inside that render.
            if (args.Sender == null)
                return;

            if (!args.Sender.IsStarted)
                return;

            if (args.Sender.Render == null)
                return;

            if (args.Sender.Render.control == null)
                return;

            Point pt = args.Sender.Render.MousePosition();
            if (!args.Sender.Render.Contains(pt))
                return;


            bool sup_snaps = ActionSupportOsnaps(args.Sender);
            bool sup_tooltip = ActionSupportToolTip(args.Sender);
            bool sup_preview = (args.Sender.ValueTypeProp & BaseAction.valueType.OBJECTSELECT) == BaseAction.valueType.OBJECTSELECT &&
                (IsSelectionPreview(args.Sender) & vdRenderGlobalProperties.SelectionPreviewFlags.ON) != 0;

            // If a hover feature is in use and the last hit test completed with Successed, the
            // result is current and nothing is redone. A Break or Failed status from the
            // mouse-move scan or the highlight draw makes the idle tick redo the work.
            if ((sup_preview || sup_tooltip || sup_snaps) && args.EntityDrawStatus == vdRender.DrawStatus.Successed)
            {
                return;
            }
            //perform OnMouseMove
            action_OnMouseMove(args);

            // The action is redrawn only when something can have changed: a previewed entity is
            // under the mouse, or snaps or tooltips are in use.
            if ((sup_preview && args.MouseOverEntity != null) || sup_snaps || sup_tooltip)
            {
                args.Sender.Draw();
            }
        }

        internal void action_OnMouseDoubleClick(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;

            vdFigure shape = args.MouseOverEntity as vdFigure;

            if (shape != null) shape.MouseDoubleClick(this, args);
        }

        internal void action_OnMouseDown(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null) return;

            vdFigure shape = args.MouseOverEntity as vdFigure;
            if (shape != null)
                shape.MouseDown(this, args);
        }

        internal void action_OnMouseUp(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;

            vdFigure shape = args.MouseOverEntity as vdFigure;

            if (shape != null)
                shape.MouseUp(this, args);

        }

        internal void action_OnMouseMove(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
            {
                return;
            }

            bool sup_snaps = ActionSupportOsnaps(args.Sender);
            bool sup_tooltip = ActionSupportToolTip(args.Sender);
            vdRenderGlobalProperties.SelectionPreviewFlags sup_preview = IsSelectionPreview(args.Sender);
            bool sup_hilight = (args.Sender.ValueTypeProp & BaseAction.valueType.OBJECTSELECT) == BaseAction.valueType.OBJECTSELECT &&
                ((sup_preview & vdRenderGlobalProperties.SelectionPreviewFlags.ON) == vdRenderGlobalProperties.SelectionPreviewFlags.ON);

            // The hit test runs only for the focused action and only when no redraw is pending;
            // otherwise the previous hover state stays as it is.
            if (args.Sender.IsFocused)
                if (NeedRedraw == false)
                {
                    // Because && binds tighter than ||, this reads as: highlight, or snaps with an
                    // osnap mode other than exactly NEA_3D, or tooltips.
                    if ((sup_hilight || sup_snaps && Document.osnapMode != MiviTro.Geometry.OsnapMode.NEA_3D) ||
                        sup_tooltip)
                    {
                        vdFigure shape = null;
                        RenderSelect.RenterSelectObjectArray objs = null;

                        // OSNAPS is set when snaps are used. TOOLTIP replaces the flags only when
                        // tooltips are the sole feature, so tooltips together with highlighting
                        // leave the flag at NONE.
                        vdglTypes.ScanFlag scanFlag = vdglTypes.ScanFlag.NONE;
                        if (sup_snaps) scanFlag |= vdglTypes.ScanFlag.OSNAPS;
                        if (sup_tooltip && !sup_hilight && !sup_snaps) scanFlag = vdglTypes.ScanFlag.TOOLTIP;

                        // Starts from Basic and clears each permission that no active feature
                        // needs. Every XOR is guarded by a test that the bit is set, so it always
                        // clears and never sets. For example, with tooltips only, the snap,
                        // add-to-selection and entity-from-point bits are removed.
                        vdDocument.LockLayerMethodEnum llm = vdDocument.LockLayerMethodEnum.Basic;
                        if (!sup_tooltip && (llm & vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip) != 0)
                            llm ^= vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip;
                        if (!sup_snaps && (llm & vdDocument.LockLayerMethodEnum.EnableGetObjectSnap) != 0)
                            llm ^= vdDocument.LockLayerMethodEnum.EnableGetObjectSnap;
                        if (!sup_hilight && (llm & vdDocument.LockLayerMethodEnum.EnableAddToSelections) != 0)
                            llm ^= vdDocument.LockLayerMethodEnum.EnableAddToSelections;
                        if (!sup_hilight && (llm & vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint) != 0)
                            llm ^= vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint;


                        // Scans the default entity set around the mouse with the scaled pick size,
                        // and lets incoming messages interrupt so that mouse movement stays
                        // responsive.
                        vdRender.DrawStatus derrover = Select3d(true, scanFlag,
                            Document.osnapMode, null, llm,
                            new Point(args.MouseArgs.X, args.MouseArgs.Y),
                             args.Sender.Render.GlobalProperties.PickSizeScaled,
                             true, out objs);

                        // With HIGHLIGHT_ONLY_WHEN_FINISHED set, the partial results of an
                        // interrupted scan are thrown away.
                        if ((sup_preview & vdRenderGlobalProperties.SelectionPreviewFlags.HIGHLIGHT_ONLY_WHEN_FINISHED) != 0 &&
                            derrover == vdRender.DrawStatus.Break)
                            objs = null;

                        objs = getFilterSelect(objs, llm,
                            Constants.VdConstFilterFig.FILTERFIG_MOUSE_OVER);

                        // The first filtered hit's outermost object becomes the hovered shape.
                        if (objs != null)
                            shape = objs[0].Outer() as vdFigure;

                        // When the hovered figure changes, the old one gets MouseLeave. The new
                        // one is set as the hover entity before MouseEnter, and a false return
                        // from MouseEnter rejects it, which clears both the shape and the hits.
                        if (shape != args.MouseOverEntity)
                        {
                            vdFigure fig = args.MouseOverEntity as vdFigure;
                            if (fig != null)
                            {
                                fig.MouseLeave(this, args);
                            }

                            if (shape != null)
                            {
                                args.SelectActionMouseOverEntity(objs);
                                if (!shape.MouseEnter(this, args))
                                {
                                    shape = null;
                                    objs = null;
                                }
                            }
                        }

                        // Set once more in every case, so a rejected or empty hit leaves no hover
                        // entity.
                        args.SelectActionMouseOverEntity(objs);

                        if (shape != null)
                            shape.MouseMove(this, args);

                        // The status is stored for the idle handler. When no shape is hovered and
                        // the scan was not Successed, Break is recorded as Failed.
                        args.EntityDrawStatus = derrover;
                        if (shape == null && derrover != vdRender.DrawStatus.Successed)
                            args.EntityDrawStatus = vdRender.DrawStatus.Failed;
                    }
                }

            if (sup_snaps)
            {
                bool isIdle = args.IsIdle;
                // Snap markers are tested only when MouseLogic is MOUSE_DX with no button held, or
                // on a touch screen with the left button down.
                if ((BaseAction.MouseLogic == BaseAction.MouseLogicType.MOUSE_DX &&
                    args.MouseArgs.Button == MouseButtons.None)
                    ||
                    (BaseAction.IsTouchScreen == true && args.MouseArgs.Button == MouseButtons.Left)
                    )
                    TestDrawOsnaps(args.Sender, isIdle);
            }

            if (sup_tooltip && args.Sender is ActionManager)
            {
                ((ActionManager)args.Sender).UpdateToolTipUrl(args);
            }
        }

        private void HighLightMouseOverEntity(BaseAction theAction)
        {
            // Highlighting applies only to object-selecting actions whose preview flags include ON
            // and that have a figure under the mouse.
            if ((theAction.ValueTypeProp & BaseAction.valueType.OBJECTSELECT) == BaseAction.valueType.OBJECTSELECT)
            {
                vdRenderGlobalProperties.SelectionPreviewFlags sup_preview = IsSelectionPreview(theAction);

                if ((sup_preview & vdRenderGlobalProperties.SelectionPreviewFlags.ON) != 0)
                {
                    vdFigure shape = theAction.MouseArgs.MouseOverEntity as vdFigure;

                    if (shape != null)
                    {
                        // While the highlight draws, any message can interrupt it and the timer
                        // keeps refreshing the wrapper render. The break count, timer, event and
                        // hidden solids are each restored right after the draw.
                        theAction.Render.BeginBreakCount(MiviTro.WinMessages.MessageManager.BreakMessageMethod.All);
                        theAction.Render.InitTimer(true);
                        theAction.Render.OnTimerPassed += new vdRender.TimerPassed(ActionSelectionPreview_OnTimerPassed);

                        bool hide_solids = ((sup_preview & vdRenderGlobalProperties.SelectionPreviewFlags.ON_HIDE_SOLID_REGIONS) == vdRenderGlobalProperties.SelectionPreviewFlags.ON_HIDE_SOLID_REGIONS);
                        bool hide_solids_save = theAction.Render.HideSolidRegions;
                        if (hide_solids)
                            theAction.Render.HideSolidRegions = true;

                        shape.InternalDrawSelectedHilight(this, sup_preview, theAction.MouseArgs);

                        theAction.Render.HideSolidRegions = hide_solids_save;
                        // Removing through a new delegate instance works because delegate removal
                        // compares target and method.
                        theAction.Render.OnTimerPassed -= new vdRender.TimerPassed(ActionSelectionPreview_OnTimerPassed);
                        theAction.Render.InitTimer(false);
                        theAction.Render.EndBreakCount();

                        // An interrupted highlight marks the hover status as Break, so the next
                        // idle tick redoes the work.
                        if (theAction.Render.StatusDraw == vdRender.DrawStatus.Break)
                        {
                            theAction.MouseArgs.EntityDrawStatus = vdRender.DrawStatus.Break;
                        }
                    }
                }
            }
        }

        internal void action_OnDrawAfter(MiviTro.Actions.BaseAction theAction, bool isHideMode)
        {
            // Nothing is painted in hide mode.
            if (isHideMode)
                return;

            HighLightMouseOverEntity(theAction);

            if (theAction.IsPolarTrackOn && theAction.ReferencePoint != null)
            {
                // The tracking line needs polar tracking on, a reference point, and the
                // infinity-line option. It is drawn through the ortho point along the direction
                // from the reference point, as a width-1 hidden-style line in the visible
                // rubber-band color.
                if (mPolarTrackInfinityLineDraw)
                {
                    gPoint pt = theAction.OrthoPoint;
                    MiviTro.Render.vdGdiPenStyle ps = new MiviTro.Render.vdGdiPenStyle(theAction.Render.GetVisibleColor(theAction.Render.GlobalProperties.RubberBandColor), LineType.DPI_Hidden, 1);
                    // The pen style and color-mix mode are pushed and then restored, so later
                    // drawing by the action is unaffected.
                    theAction.Render.PushPenstyle(ps);

                    vdglTypes.COLOR_MIX oo2 = theAction.Render.SetColorMixMode(vdglTypes.COLOR_MIX.Visible);
                    theAction.Render.DrawInfinityLine(this, pt, new Vector(theAction.ReferencePoint, pt), true);
                    theAction.Render.SetColorMixMode(oo2);

                    theAction.Render.PopPenstyle();
                }
            }

            // The document tooltip is drawn at the action's GDI mouse position.
            Document.ToolTipDispProps.Draw(theAction.Render, theAction.GdiMousePos, Document.ToolTipText);

            if (theAction is ActionManager)
            {
                ((ActionManager)theAction).DrawToolTip(theAction.Render);
            }
        }
        internal void action_OnDraw(MiviTro.Actions.BaseAction theAction, bool isHideMode, ref bool cancel)
        {
            // In hide mode cancel is left unchanged and the document event is not raised.
            if (isHideMode)
                return;

            // A true result from the document event cancels the action's own drawing.
            cancel = Document.RaiseOnActionDraw(theAction, isHideMode);
        }

        internal void action_OnGetFixPosition(MiviTro.Actions.BaseAction theAction, ref Point gdiMouseLocation,
            ref MiviTro.Geometry.gPoint mouseLocation, ref MiviTro.Geometry.gPoint orthoPoint)
        {
            // Passes true as the last argument of GetFixMousePos; the three positions are adjusted
            // in place through the refs.
            GetFixMousePos(theAction, ref gdiMouseLocation, ref mouseLocation, ref orthoPoint, true);
        }

        private void action_OnJobLoop(BaseAction theAction, MiviTro.WinMessages.MessageManager.MSG msg, ref bool cancel)
        {
            cancel = Document.RaiseOnActionJobLoop(theAction, msg);
        }

        internal void action_OnHide(MiviTro.Actions.BaseAction theAction)
        {
            // Leaving the hovered entity is skipped while the document is painting, because
            // clearing it here would request another repaint.
            if (Document.mIsOnPaint == false)
                ClearSelectedEntity(theAction.MouseArgs, true);
        }
        internal void action_OnShow(MiviTro.Actions.BaseAction theAction)
        {

        }

        private void action_OnDrawOsnaps(BaseAction theAction, OsnapMode mode, vdRender render, ref bool cancel)
        {
            cancel = Document.RaiseOnActionDrawOsnap(mode, render);
        }
        private void action_OnWorldToUserMatrix(BaseAction theAction, ref Matrix world2user)
        {
            // Copies values into the action's matrix instead of replacing it, so the action keeps
            // its own instance.
            world2user.CopyFrom(World2UserMatrix);
        }

        internal virtual void ActionRemoveAll(bool KeepBaseAction, bool ClearGrips)
        {
            if (ClearGrips)
                ClearActionManagerGrips();

            // Pops actions until one or zero remain. For example, with three actions and
            // KeepBaseAction true, two are removed and the bottom action stays.
            int count = (KeepBaseAction) ? 1 : 0;
            while (this.Actions.Count > count)
            {
                ActionRemoveLast(true);
            }

            // Viewports keep their own stacks, because ActionAdd can delegate there, so each one
            // is cleared as well.
            foreach (vdFigure fig in Entities)
            {
                if (fig is vdViewport)
                    ((vdViewport)fig).ActionRemoveAll(KeepBaseAction);
            }
        }

        internal void gripset_OnUserChanged(object sender)
        {
            // The sender is cast with "as", so a sender that is not a selection is reported as
            // null.
            Document.RaiseOnGripSelectionModified(this, (sender as vdSelection));
        }

        internal void gripset_OnAfterAddItem(object sender, object item)
        {
            // Adding an item raises the same notification as a user change.
            Document.RaiseOnGripSelectionModified(this, (sender as vdSelection));
        }

        private bool mGridMode = false;
        private bool mSnapMode = false;
        private bool mOrthoMode = false;
        /// <summary>
        /// Zero means no polar-track flags are set.
        /// </summary>
        private MiviTro.Professional.Actions.PolarTrackActionFlags mPolarTrackActionFlag = 0x00;
        private bool mPolarTrack = false;
        private bool mPolarTrackLock = false;

        [IgnoreFromObjectWalker]
        private vdSectionClips mSections = null;



        private vdEntities mEntities = null;
        private string mName;
        /// <summary>
        /// When set, ActionAdd can hand actions to this viewport and Select3d searches the model's
        /// entities instead of this layout's.
        /// </summary>
        private vdFigures.vdViewport mActiveViewPort = null;
        MiviTro.Geometry.Box mLimits;
    }
}
