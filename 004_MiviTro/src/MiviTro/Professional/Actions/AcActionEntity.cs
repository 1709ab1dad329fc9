/*
 * Runs interactive actions that edit one entity and draw it while the user moves the pointer.
 * Pointer positions go into the user coordinate system, then to the OnMyPositionChanged hook, and
 * then the entity is updated. Drawing pushes undo and modify-event suppression around a single
 * draw of the entity. PureDraw sends drawing through MultiViewDraw, which draws once in the owning
 * view. If the render is flagged for multi-view drawing, it then repeats the callback for each
 * other flagged visible viewport, with the render's view, clip and matrices set to that viewport.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Serialize;

namespace MiviTro.Professional.Actions
{
	#region ActionEntity
	  /// <summary>
    /// Base action for entity action.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IBaseAction))]
    [Guid("D59854C6-B5B2-4b8c-80E7-506E15A9B1A8")]
    public abstract class ActionEntity : ActionGetRefPoint
    {
        #region Constructors
        /// <summary>
        /// Set once in the constructor; its document supplies the coordinate matrices, undo history
        /// and event freezing used below.
        /// </summary>
        private vdLayout mLayout;
        /// <summary>
        /// Layout that associated with action.
        /// </summary>
        public vdLayout Layout
        {
            get { return mLayout; }
        }


        /// <summary>
        /// Constructs a new ActionEntity.
        /// </summary>
        /// <param name="reference">The base point.</param>
        /// <param name="layout">The activework layout.</param>
        public ActionEntity(gPoint reference, vdLayout layout)
        {
            mLayout = layout;
            // A null reference leaves the base ReferencePoint untouched; otherwise the point is
            // read as user coordinates and stored in world coordinates, so layout must be non-null
            // here.
            if (reference != null)
            {
                base.ReferencePoint = mLayout.Document.User2WorldMatrix.Transform(reference);
            }
        }

        #endregion

        #region  Abstract Functions
        public override void Dispose()
        {
            base.Dispose();
            // After the base cleanup, the entity is updated once more so its state reflects the
            // end of the action.
            if (Entity != null)
            {
                Entity.Update();
            }
        }

        public override ValuePointCoordinateSystem ValuePointCS
        {
            // Point values this action reports are expressed in the user coordinate system.
            get { return ValuePointCoordinateSystem.User; }
        }

        /// <summary>
        /// Called when user select points with pointing device.
        /// </summary>
        protected override void OnFinishAction()
        {
            base.OnFinishAction();
            // On finish the osnap/ortho-adjusted mouse location is used rather than the raw
            // position, converted the same way as in OnPositionChanged.
            gPoint newpos = getUserCSPositionChanged(this.OsnapOrthoMouseLocation, true);
            OnMyPositionChanged(newpos);
            // Update is skipped when needUpdate is false or no entity is supplied.
            if (Entity != null && needUpdate == true)
            {
                Entity.Update();
            }
        }

        /// <summary>
        /// Called after position changed.
        /// </summary>
        /// <param name="newPosition">The new location.</param>
        protected virtual void OnMyPositionChanged(gPoint newPosition)
        {

        }
        
        /// <summary>
        /// Called when changes the action properties.
        /// </summary>
        /// <param name="newPosition"></param>
        protected override void OnPositionChanged(gPoint newPosition)
        {
            base.OnPositionChanged(newPosition);
            // Positions reach subclasses only through OnMyPositionChanged, already converted by
            // getUserCSPositionChanged.
            gPoint newpos = getUserCSPositionChanged(newPosition, false);
            OnMyPositionChanged(newpos);
            if (this.needUpdate == true && Entity != null)
            {
                Entity.Update();
            }
        }

        /// <summary>
        /// Returns a copy of the world point when the entity is not in user coordinates. A typed Z
        /// value or parsed input gets the full World2User transform. Otherwise the layout's
        /// RealWorldToRealUCSPoint is used, with 0 as its second argument.
        /// </summary>
        private gPoint getUserCSPositionChanged(gPoint pt, bool isFinish)
        {
            if (IsEntityInUserCS == false)
                return new gPoint(pt);

            if (HasPointZValue || this.IsParsed)
            {
                return Layout.Document.World2UserMatrix.Transform(pt);
            }
            else
            {
                return Layout.RealWorldToRealUCSPoint(pt, 0);
            }
        }

        /// <summary>
        /// Hook run before the entity draw; any result other than Successed skips the entity draw
        /// and the after-hook and is returned from DrawEntity.
        /// </summary>
        protected virtual vdRender.DrawStatus OnBeforeDrawEntity()
        {
            return vdRender.DrawStatus.Successed;
        }

        protected virtual vdRender.DrawStatus OnAfterDrawEntity()
        {
            return vdRender.DrawStatus.Successed;
        }


        /// <summary>
        /// When true, positions are converted to user coordinates and DrawEntity pushes User2World
        /// around the draw; it must return the same value at push and pop time.
        /// </summary>
        protected virtual bool IsEntityInUserCS
        {
            get { return true; }
        }

        /// <summary>
        /// Updates the drawing with the current entity.
        /// </summary>
        protected virtual vdRender.DrawStatus DrawEntity(vdRender vportRender = null)
        {
            // With no entity this returns Successed without touching undo, events or the render.
            vdRender.DrawStatus result = vdRender.DrawStatus.Successed;
            if (this.Entity == null)
                return result;

            // Undo recording and modify events are suppressed while the entity is drawn; both are
            // popped at the end whatever the draw result.
            Layout.Document.UndoHistory.PushEnable(false);
            Layout.Document.FreezeModifyEvents.Push(true);
            // Lets an entity that is not in a document obtain the layout's document while it
            // draws; removed again before returning.
            Entity.NeedDocument += new vdBaseObject.NeedDocumentEventHandler(ent_NeedDocument);
            vdFigure tmp = Entity;
            if (IsEntityInUserCS == true)
                this.Render.PushMatrix(Layout.Document.User2WorldMatrix);
            // The 3D flag is saved and set to ExcludeFromList only for this draw, then restored
            // after the after-hook.
            Draw3DFlagEnum draw3d = Entity.mDraw3DFlag;
            Entity.mDraw3DFlag = Draw3DFlagEnum.ExcludeFromList;
            // The current drawing extents are saved so SetDrawEntities(false, ...) can restore
            // them after the draw.
            Box drawbox = this.Render.DrawingExtents;
			var ext = tmp.BoundingBox;
			// The entity's bounding box is passed as the draw extents; section and lights are
			// applied only when the render reports true.
			if (this.Render.SetDrawEntities(true, ext, vportRender) == true)
			{
                Layout.Document.ActionApplySectionAndLights(this.Render);
			}
            // Hooks are chained: the entity is drawn only if the before-hook succeeds, and the
            // after-hook runs only if the draw succeeds.
            result = this.OnBeforeDrawEntity();
            if (result == vdRender.DrawStatus.Successed)
                result = tmp.Draw(this.Render);
            if (result == vdRender.DrawStatus.Successed)
                result = this.OnAfterDrawEntity();
            Entity.mDraw3DFlag = draw3d;

            if (IsEntityInUserCS == true)
                this.Render.PopMatrix();

            this.Render.SetDrawEntities(false, drawbox, vportRender);

            tmp.NeedDocument -= new vdBaseObject.NeedDocumentEventHandler(ent_NeedDocument);
            Layout.Document.UndoHistory.PopEnable();
            Layout.Document.FreezeModifyEvents.Pop();
            return result;
        }

        private void ent_NeedDocument(vdBaseObject sender, ref vdDocument document)
        {
            document = Layout.Document;
        }

        /// <summary>
        /// The manipulated entity.
        /// </summary>
        public virtual vdFigure Entity
        {
            // The base supplies no entity, so drawing and updates do nothing unless a subclass
            // overrides this.
            get { return null; }
        }

        /// <summary>
        /// True to hide rubberline.
        /// </summary>
        public override bool HideRubberLine
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True if entity need update to make visible changes.
        /// </summary>
        public virtual bool needUpdate
        {
            // Default true: every position change and finish updates the entity.
            get { return true; }
        }
		#endregion

		/// <summary>
		/// A null viewport render means the action's own view; otherwise the render of another
		/// viewport in a multi-view pass.
		/// </summary>
		internal delegate vdRender.DrawStatus ActionMultiViewDrawDelegate(BaseAction action, vdRender vportrender);
		/// <summary>
		/// The base PureDraw runs only in the main pass, not once per extra viewport.
		/// </summary>
		private vdRender.DrawStatus DrawItems(BaseAction action, vdRender vportRender = null)
        {
            vdRender.DrawStatus result = DrawEntity(vportRender);
            if (vportRender == null)
                base.PureDraw();
            return result;
        }

        protected override void PureDraw()
        {
			MultiViewDraw(this, this.DrawItems);
        }

        internal static vdRender.DrawStatus MultiViewDraw(BaseAction action, ActionMultiViewDrawDelegate callback)
        {
            // Owner and document can be null; then frozen-layer pushes are skipped, but the
            // callback still runs.
            vdBaseObject owner = null;
            vdViewport viewPort = null;
			vdDocument document = null;

			owner = action.Owner as vdBaseObject;
			if (owner != null)
				document = owner.Document;

			viewPort = owner as vdViewport;

			if (document != null)
				document.PushLayoutFrozenLayers(viewPort);
			// First pass: the action's own view, with the owner viewport's frozen layers applied
			// around it.
			var result = callback(action, null);
			if (document != null)
				document.PopLayoutFrozenLayers();

			var render = action.Render;
			// Extra passes happen only after a successful first pass and when the render carries
			// the MultiViewDraw flag.
			if (result == vdRender.DrawStatus.Successed && (render.ActionProperties & vdRenderGlobalProperties.ActionFlags.MultiViewDraw) == vdRenderGlobalProperties.ActionFlags.MultiViewDraw)
			{
				vdViewport activeViewPort = render.OwnerObject as vdViewport;
				if (activeViewPort?.LayoutRender != null)
				{
					// All visible viewports of the owning layout are fetched; only those with the
					// MultiViewDraw flag are kept for drawing.
					vdArray<Iviewport> viewports = (activeViewPort.LayoutRender.OwnerObject as vdLayout).GetVisibleViewports();
					vdArray<Iviewport> vies = new vdArray<Iviewport>();
					foreach (Iviewport item in viewports)
					{
						vdViewport item2 = item as vdViewport;
						if ((item2.ActionProperties & vdRenderGlobalProperties.ActionFlags.MultiViewDraw) != 0)
							vies.AddItem(item2);
					}
					if (viewports.Count > 1)
					{
						// The active view's clip is popped so other viewports are not clipped by
						// it; it is pushed again at the end.
						render.PopClipPolygon();


						((VportMultiRender)activeViewPort.Render).IsDrawable = true;

						// The render's view state is saved here and restored after the loop;
						// ViewCenter is cloned so the saved copy stays separate.
						var upperleft = render.UpperLeft;
						var width = render.Width;
						var height = render.Height;
						var pmod = render.PerspectiveMod;
						var vcenter = render.ViewCenter.Clone() as gPoint;
						var vsize = render.ViewSize;
						foreach (Iviewport item in vies)
						{
							gPoints clippts;
							var item2 = item as vdViewport;
							// The active viewport is skipped because the first pass already drew
							// it.
							if (item2 != activeViewPort && item2 != null)
							{
								// The boundary points are transformed into the render's space with
								// the combined matrix.
								clippts = item2.ClipBoundaryPoints;
								render.UpperLeft = item2.Render.UpperLeft;
								render.Width = item2.Render.Width;
								render.Height = item2.Render.Height;
								render.ViewCenter = item2.Render.ViewCenter;
								render.ViewSize = item2.Render.ViewSize;
								render.PerspectiveMod = item2.Render.PerspectiveMod;

								(item2.LayoutRender.World2Pixelmatrix * render.Pixel2Worldmatrix).Transform(clippts);

								render.UpdateProperties();
								render.PushClipPolygon(clippts);
								// Two matrices are pushed, view and viewport current matrix,
								// matched by the two PopMatrix calls.
								render.PushToViewMatrix();
								render.PushMatrix(item2.Render.CurrentMatrix);

								if (document != null)
									document.PushLayoutFrozenLayers(viewPort);
								result = callback(action, item2.Render);
								if (document != null)
									document.PopLayoutFrozenLayers();

								render.PopMatrix();
								render.PopMatrix();

								render.PopClipPolygon();
								render.UpdateProperties();
								// A Break result stops the remaining viewports and is returned.
								if (result == vdRender.DrawStatus.Break)
									break;
							}
						}
						render.UpperLeft = upperleft;
						render.Width = width;
						render.Height = height;
						render.PerspectiveMod = pmod;
						render.ViewCenter = vcenter;
						render.ViewSize = vsize;
						((VportMultiRender)activeViewPort.Render).IsDrawable = false;
						render.UpdateProperties();
						// The active viewport's clip boundary is rebuilt the same way and pushed
						// back.
						var pts = activeViewPort.ClipBoundaryPoints;
						(activeViewPort.LayoutRender.World2Pixelmatrix* activeViewPort.Render.Pixel2Worldmatrix).Transform(pts);
						render.PushClipPolygon(pts);
					}
				}
			}
			return result;
        }

    }

	#endregion

	#region ActionEntityEx
	  /// <summary>
    /// Base action for entity action.
    /// </summary>
    public class ActionEntityEx : ActionEntity
    {
        #region Constructors

        /// <summary>
        /// Constructs a new ActionEntityEx.
        /// </summary>
        /// <param name="reference">The base point.</param>
        /// <param name="layout">The activework layout.</param>
        public ActionEntityEx(gPoint reference, vdLayout layout):base(reference,layout)
        {         
        }
        #endregion
    }
	#endregion
}
