/*
 * Keeps the grip selection of a layout and changes it from mouse clicks and Escape. GripSelection
 * finds or creates a named document selection on first use, caches it, and wires its events. Add
 * events can be cancelled by the document's before-modify notification. On a left click, a pick
 * adds or removes the entity and its group members. In a non-perspective view, a click on an
 * existing grip starts a grip-move command, and a click on empty space starts a window selection.
 * Render, mouse location and grip redraws come from the ActionManager passed to the constructor.
 */
using System.Runtime.CompilerServices;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Render;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.Constants;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Actions;
using System.Windows.Forms;

namespace MiviTro.Professional.Actions
{
    /// <summary>
    /// Grip management action.
    /// </summary>
    internal class ActionGripOn : BaseAction
    {
        #region Constructors
        /// <summary>
        /// Source of the render, mouse location, grip drawing and screen refresh.
        /// </summary>
        private ActionManager mbase;
        public vdLayout mLayout;
        private vdViewport mViewPort;
        /// <summary>
        /// Cached by GripSelection and reset to null by Dispose.
        /// </summary>
        private vdSelection gripset;

        /// <summary>
        /// Constructs a new ActionGripOn.
        /// </summary>
        /// <param name="layout">The active work layout.</param>
        public ActionGripOn(vdLayout layout, vdViewport viewPort, ActionManager baseaction)
        {
            mbase = baseaction;
            mLayout = layout;
            mViewPort = viewPort;
        }
        #endregion

        public vdSelection GripSelection()
        {
            // Later calls return the cached set, so the handlers below are wired once per cached
            // instance.
            if (gripset != null)
                return gripset;
            // Nothing is cached when layout or viewport is not registered, so a later call tries
            // again.
            if (!mLayout.IsDocumentRegister)
                return null;
            if (mViewPort != null && !mViewPort.IsDocumentRegister)
                return null;

            // A layout whose handle string is H gets "VDGRIPSET_H", or "VDGRIPSET_HVIEWPORT" when
            // a viewport was given; the viewport handle is not part of the name.
            string gripname = "VDGRIPSET_" + mLayout.Handle.ToStringValue() + (mViewPort != null ? "VIEWPORT" : "");
            gripset = mLayout.Document.Selections.FindName(gripname);
            // Handlers are attached whether the selection is created here or found by name; the
            // layout handlers are detached first so they are attached only once.
            if (gripset == null)
            {
                gripset = mLayout.Document.Selections.Add(gripname);
            }
            gripset.OnAfterAddItem -= new AfterAddItemEventHandler(mLayout.gripset_OnAfterAddItem);
            gripset.OnUserChanged -= new UserChangedEventHandler(mLayout.gripset_OnUserChanged);
            gripset.OnAfterAddItem += new AfterAddItemEventHandler(mLayout.gripset_OnAfterAddItem);
            gripset.OnUserChanged += new UserChangedEventHandler(mLayout.gripset_OnUserChanged);
            gripset.OnAddItem += new AddItemEventHandler(gripset_OnAddItem);
            gripset.OnRemoveItem += new RemoveItemEventHandler(gripset_OnRemoveItem);

            return gripset;
        }

        /// <summary>
        /// Removal notifies the document with true as the last argument; the return value is not
        /// used.
        /// </summary>
        private void gripset_OnRemoveItem(object sender, object item)
        {
            if (mLayout != null && mLayout.Document != null)
                mLayout.Document.RaiseOnGripSelectionBeforeModify(mLayout, sender as vdSelection, item as vdFigure, true);
        }

        private void gripset_OnAddItem(object sender, object item,ref bool cancel)
        {
            // The document's answer becomes cancel, so a handler can veto adding a figure to the
            // grip set.
            if (mLayout != null && mLayout.Document != null)
                cancel = mLayout.Document.RaiseOnGripSelectionBeforeModify(mLayout, sender as vdSelection, item as vdFigure, false);
        }

        /// <summary>
        /// The four handlers are detached only while mLayout is non-null; clearing gripset makes
        /// the next GripSelection call find the set and wire it again.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (gripset != null)
            {
                if (mLayout != null)
                {
                    gripset.OnAfterAddItem -= new AfterAddItemEventHandler(mLayout.gripset_OnAfterAddItem);
                    gripset.OnUserChanged -= new UserChangedEventHandler(mLayout.gripset_OnUserChanged);
                    gripset.OnAddItem -= new AddItemEventHandler(gripset_OnAddItem);
                    gripset.OnRemoveItem -= new RemoveItemEventHandler(gripset_OnRemoveItem);
                }
                gripset = null;
            }
        }

        ~ActionGripOn()
        {
            // The finalizer runs the same cleanup as Dispose.
            Dispose();
        }

        /// <summary>
        /// Clears all grip points.
        /// </summary>
        internal void ClearAllGrips(vdSelection newgripset = null)
        {
            // Does nothing if GripSelection was never called.
            if (gripset == null)
                return;
            vdSelection entitygripset = GripSelection();
            if (entitygripset == null)
                return;
            if (entitygripset.Count > 0)
            {
                bool needRedraw = false;
                // With a proposed new set, membership is compared both ways. For grips {A,B} and
                // new {B,A}, no difference is found, so the new set is emptied and the grips stay.
                // The caller's loop then has nothing to add and skips the redraw.
                if (newgripset != null && newgripset.Count > 0)
                {
                    foreach (vdFigure obj in newgripset)
                    {
                        if (needRedraw == true)
                            break;
                        if (entitygripset.FindItem(obj) == false)
                            needRedraw = true;
                    }

                    foreach (vdFigure obj in entitygripset)
                    {
                        if (needRedraw == true)
                            break;
                        if (newgripset.FindItem(obj) == false)
                            needRedraw = true;
                    }
                    if (needRedraw == false)
                    {
                        newgripset.RemoveAll();
                        return;
                    }
                    
                    // When the sets differ, grips are hidden and removed without redraw; the
                    // caller redraws after adding the new items.
                    foreach (vdFigure obj in entitygripset)
                    {
                        obj.ShowGrips = false;
                    }
                    // ForceFireFilterFigure is on only during the removal.
                    entitygripset.ForceFireFilterFigure = true;
                    entitygripset.RemoveAll();
                    entitygripset.ForceFireFilterFigure = false;
                    return;
                }
                // Without a new set, perspective views invalidate the grip area before the grips
                // are hidden.
                if (Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
                {
                    entitygripset.InvalidateWithGripSize();
                }
                foreach (vdFigure obj in entitygripset)
                {
                    obj.ShowGrips = false;
                }
 
                entitygripset.ForceFireFilterFigure = true;
                entitygripset.RemoveAll();
                entitygripset.ForceFireFilterFigure = false;
                // Grips are redrawn, the screen refreshed and OnUserChanged raised only in this
                // full-clear path.
                mbase.DrawGrips();
                mbase.ReFreshScreen();
                entitygripset.RaiseOnUserChanged();
            }
        }


        public override void KeyDown(KeyEventArgs e)
        {
            // Escape clears every grip; other keys are ignored.
            if (e.KeyValue == (int)Keys.Escape)
            {
                ClearAllGrips();
            }
        }

        public override ActionWrapperRender Render
        {
            get { return mbase.Render; }
        }

        public override void MouseDown(MouseEventArgs e)
        {

            bool perspectOn = Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON;
            // Only left clicks with a known mouse location are handled.
            gPoint worldP = mbase.MouseLocation;
            if (worldP == null)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            vdSelection entitygripset = this.GripSelection();
            if (entitygripset == null)
                return;

            // Perspective views skip the grip-hit test and invalidate only the changed region.
            if (perspectOn == true)
            {
                vdFigure entity = null;
                bool gripFound = false;
                // The manager's filter pick is tried first, then a pick at the clicked pixel with
                // the scaled pick size.
                entity = mLayout.getFilterSelect(mbase, vdDocument.LockLayerMethodEnum.EnableGetObjectGrip, VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
                if (entity == null)
                    entity = mLayout.GetEntityFromPoint(new System.Drawing.Point(e.X, e.Y), Render.GlobalProperties.PickSizeScaled,lockLayerMethod:vdDocument.LockLayerMethodEnum.EnableGetObjectGrip);

                // Frozen layers and the grip-enabled lock method are pushed whether or not
                // something was picked, and popped after the branch.
                mLayout.Document.PushLayoutFrozenLayers(mLayout.ActiveViewPort);
                mLayout.Document.LockLayerMethodStack.Push(mLayout.Document.LockLayerMethod | vdDocument.LockLayerMethodEnum.EnableGetObjectGrip);

                // True only when all bits of the configured select key are held.
                bool shiftbuttonpressed = (MiviTro.Actions.BaseAction.PressedKeyCode & this.Render.GlobalProperties.SelectActionKey) == this.Render.GlobalProperties.SelectActionKey;
                if (entity != null)
                {
                    // A temporary unevented selection gathers the picked entity's group members,
                    // so clicking one member grips the whole group.
                    vdSelection entities = new vdSelection();
                    entities.FreezeEvents = true;
                    entities.SetUnRegisterDocument(mLayout.Document);
                    entity.GetGroupEntities(ref entities, vdSelection.AddItemCheck.Nochecking);
                    // Without the select key or PickAdd, the old grips are replaced; ClearAllGrips
                    // may empty this set if nothing changed.
                    if (shiftbuttonpressed == false && this.Render.GlobalProperties.PickAdd == false)
                    {
                        ClearAllGrips(entities);
                    }

                    entitygripset.ForceFireFilterFigure = true;
                    Box changes = new Box();
                    foreach (vdFigure obj in entities)
                    {
                        // With the select key, an already gripped figure is toggled off; otherwise
                        // only figures not yet gripped are added.
                        if (shiftbuttonpressed && entitygripset.FindItem(obj))
                        {
                            entitygripset.IgnoreGroups = true;
                            entitygripset.RemoveItem(obj);
                            entitygripset.IgnoreGroups = false;
                            obj.ShowGrips = false;
                            gripFound = true;
                            obj.Update();
                            // Bounding boxes of changed figures are collected for a partial
                            // invalidate.
                            changes.AddBox(obj.BoundingBox);
                        }
                        else if (entitygripset.FindItem(obj) == false)
                        {
                            entitygripset.IgnoreGroups = true;
                            // Grips are shown only when AddItem accepts the figure.
                            if (entitygripset.AddItem(obj, true, vdSelection.AddItemCheck.RemoveInVisibleEntities))
                            {
                                obj.ShowGrips = true;
                                gripFound = true;
                                obj.Update();
                                changes.AddBox(obj.BoundingBox);
                            }
                            entitygripset.IgnoreGroups = false;
                        }
                    }

                    entitygripset.ForceFireFilterFigure = false;
                    if (gripFound)
                    {
                        mbase.DrawGrips();
                        // An empty grip set after the change triggers a screen refresh.
                        if (entitygripset.Count == 0)
                            mbase.ReFreshScreen();

                        mbase.Draw();
                        if (!Render.GraphicsContext.NeedRedraw)
                            Render.Invalidate(changes, Render.PixelSize * (1 + Render.GlobalProperties.GripSizeScaled / 2), false);
                        entitygripset.RaiseOnUserChanged();
                    }
                }
                mLayout.Document.PopLayoutFrozenLayers();
                mLayout.Document.LockLayerMethodStack.Pop();

            }
            else
            {
                // Pixel and user points of the click are derived from the world mouse location.
                gPoint pixelP = Render.World2Pixelmatrix.projectTransform(worldP);
                gPoint userPoint = Render.CurrentMatrix.Transform(worldP);
                System.Drawing.Point pt = new System.Drawing.Point((int)pixelP.x, (int)pixelP.y);
                // Grip moving is tried only when no key is held and the manager reports the cursor
                // on a grip.
                if (PressedKeyCode == Keys.None && mbase.IsGripLocation)
                {
                    Box worldPickBox = new Box();
                    worldPickBox.AddPoint(userPoint);
                    // The pick box is the grip half-size converted from pixels to world units.
                    worldPickBox.AddWidth(this.Render.GlobalProperties.GripSizeScaled * this.Render.PixelSize / 2);

                    vdSelection Entities = new vdSelection();
                    vdArray<Int32Array> indexesArr = new vdArray<Int32Array>();
                    gPoint userCSPoint = mLayout.Document.World2UserMatrix.Transform(worldP);
                    foreach (vdFigure obj in entitygripset)
                    {
                        // Entities and indexesArr are filled in step, so each entity's grip
                        // indexes sit at the same position.
                        Int32Array indexes = mLayout.getGripIndexes(obj, worldPickBox);
                        if (indexes.Count != 0)
                        {
                            Entities.AddItem(obj, false, vdSelection.AddItemCheck.Nochecking, true);
                            indexesArr.AddItem(indexes);
                        }
                    }
                    if (Entities.Count > 0)
                    {
                        // The manager is hidden while the move command runs and shown again
                        // afterwards, except on touch screens; returning leaves the grip set
                        // unchanged.
                        mbase.Hide();
                        CmdMoveGripPoints move = new CmdMoveGripPoints(userCSPoint, mLayout, Entities, indexesArr);
                        mLayout.ActionAdd(move);
                        mLayout.Document.ActionWaitToFinish(move, true);
                        if (!BaseAction.IsTouchScreen)
                            mbase.Show();
                        return;
                    }
                }

                vdFigure entity = null;
                bool gripFound = false;
                entity = mLayout.getFilterSelect(mbase, vdDocument.LockLayerMethodEnum.EnableGetObjectGrip, VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
                if (entity == null)
                    entity = mLayout.GetEntityFromPoint(pt, Render.GlobalProperties.PickSizeScaled, lockLayerMethod: vdDocument.LockLayerMethodEnum.EnableGetObjectGrip);

                mLayout.Document.PushLayoutFrozenLayers(mLayout.ActiveViewPort);
                mLayout.Document.LockLayerMethodStack.Push(mLayout.Document.LockLayerMethod | vdDocument.LockLayerMethodEnum.EnableGetObjectGrip);

                bool shiftbuttonpressed = (MiviTro.Actions.BaseAction.PressedKeyCode & this.Render.GlobalProperties.SelectActionKey) == this.Render.GlobalProperties.SelectActionKey;
                // Same pick logic as the perspective branch, without per-figure updates or partial
                // invalidation.
                if (entity != null)
                {
                    vdSelection entities = new vdSelection();
                    entities.FreezeEvents = true;
                    entities.SetUnRegisterDocument(mLayout.Document);
                    entity.GetGroupEntities(ref entities, vdSelection.AddItemCheck.Nochecking);
                    if (shiftbuttonpressed == false && this.Render.GlobalProperties.PickAdd == false)
                    {
                        ClearAllGrips(entities);
                    }

                    entitygripset.ForceFireFilterFigure = true;
                    foreach (vdFigure obj in entities)
                    {
                        if (shiftbuttonpressed && entitygripset.FindItem(obj))
                        {
                            entitygripset.IgnoreGroups = true;
                            entitygripset.RemoveItem(obj);
                            entitygripset.IgnoreGroups = false;
                            obj.ShowGrips = false;
                            gripFound = true;
                        }
                        else if (entitygripset.FindItem(obj) == false)
                        {
                            entitygripset.IgnoreGroups = true;
                            if (entitygripset.AddItem(obj, true, vdSelection.AddItemCheck.RemoveInVisibleEntities))
                            {                                
                                obj.ShowGrips = true;
                                gripFound = true;
                            }
                            entitygripset.IgnoreGroups = false;
                        }
                    }

                    entitygripset.ForceFireFilterFigure = false;
                    if (gripFound)
                    {                        
                        mbase.DrawGrips();
                        if (entitygripset.Count == 0)
                            mbase.ReFreshScreen();
                        
                        mbase.Draw();
                        entitygripset.RaiseOnUserChanged();
                    }
                }
                else
                {
                    vdSelection entities = null;
                    // Nothing was picked: a window selection starts at the click, marked as a grip
                    // window selection only during the call.
                    this.mLayout.Document.IsGripWindowSelection = true;
                    Box transitionalBox;                   
                    StatusCode result= this.mLayout.ActionUtility.getUserStartWindowSelection(true, mLayout.Document.Pixel2ViewMatrix.projectTransform(new gPoint(pt.X, pt.Y, -1)), out entities, out transitionalBox);
                    this.mLayout.Document.IsGripWindowSelection = false;
                    if(result== StatusCode.Success)
                    {
                        if (shiftbuttonpressed == false && this.Render.GlobalProperties.PickAdd == false)
                        {
                            ClearAllGrips(entities);
                        }
                        entitygripset.ForceFireFilterFigure = true;
                        foreach (vdFigure obj in entities)
                        {
                            // With the select key, each windowed figure is toggled; without it,
                            // only figures not yet gripped are added.
                            if (shiftbuttonpressed == true)
                            {
                                if (entitygripset.FindItem(obj))
                                {
                                    obj.ShowGrips = false;
                                    entitygripset.IgnoreGroups = true;
                                    entitygripset.RemoveItem(obj);
                                    entitygripset.IgnoreGroups = false;
                                    gripFound = true;
                                }
                                else
                                {
                                    obj.ShowGrips = true;
                                    entitygripset.AddItem(obj,false,vdSelection.AddItemCheck.RemoveInVisibleEntities,true);
                                    gripFound = true;
                                }
                            }
                            else if (entitygripset.FindItem(obj) == false)
                            {
                                obj.ShowGrips = true;
                                entitygripset.AddItem(obj, false, vdSelection.AddItemCheck.RemoveInVisibleEntities, true);
                                gripFound = true;
                            }
                        }
                        // The temporary window result is emptied once merged.
                        entities.RemoveAll();
                        entitygripset.ForceFireFilterFigure = false;
                        if (gripFound)
                        {
                            mbase.DrawGrips();
                            if (entitygripset.Count == 0)
                                mbase.ReFreshScreen();
                            entitygripset.RaiseOnUserChanged();
                        }
                    }
                }
                mLayout.Document.PopLayoutFrozenLayers();
                mLayout.Document.LockLayerMethodStack.Pop();
            }
        }
    }
 }
