/*
 * Previews and collects picks for three interactive editing commands: fillet, extend and offset.
 * The fillet and extend actions share a base that resolves the entity under the cursor, and on
 * each redraw build the edit on clones so the drawing stays untouched. When the edit yields
 * nothing, a red crossed circle is drawn next to the cursor instead. Their static
 * getUserEntityOneClick helpers queue a new action, block until it finishes and return the picked
 * entity and point. The offset action recomputes its offset curves only when the cursor crosses to
 * the other side of the figure.
 */
using System;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.DrawElements;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.ActionUtility;

/// <summary>
/// Base for pick actions that preview an edit on whatever entity lies under the cursor; subclasses
/// draw that preview in OnDrawVisualize.
/// </summary>
internal abstract class ActionGetSingleEntity : ActionGetPoint
{
	protected vdLayout mlayout;

	protected vdDocument.LockLayerMethodEnum mlocklayerMethod;

	public ActionGetSingleEntity(vdLayout layout, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
	{
		// Object picking is turned on and object snaps are ignored, so the returned point is the
		// raw click in user coordinates.
		ValueTypeProp |= valueType.OBJECTSELECT | valueType.IGNORE_OSNAPS;
		ValuePointCS = ValuePointCoordinateSystem.User;
		mlayout = layout;
		mlocklayerMethod = locklayerMethod;
	}

	public vdFigure getMouseOverEntity()
	{
		if (SelectedEntities == null || SelectedEntities.Count == 0)
		{
			return null;
		}
		// A layer lock rule is honoured only when both the document and this action enable it,
		// because the two flag sets are combined with AND.
		vdDocument.LockLayerMethodEnum lockLayerMethod = mlayout.Document.LockLayerMethod & mlocklayerMethod;
		return mlayout.FilterSelectedObject(MouseArgs.InnerEntityTree, lockLayerMethod, VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
	}

	protected override void PureDraw()
	{
		base.PureDraw();
		vdFigure entity = getMouseOverEntity();
		if (entity != null)
		{
			// The preview follows the snapped or ortho-corrected cursor position, not the raw
			// mouse point.
			OnDrawVisualize(entity, OsnapOrthoMouseLocation);
		}
	}

	protected abstract void OnDrawVisualize(vdFigure fig, gPoint worldpt);
}

/// <summary>
/// Fillet pick for the second curve; the first curve, its pick point and the radius are fixed when
/// the action is built.
/// </summary>
internal class ActionFillet : ActionGetSingleEntity
{
	private vdCurve mFilletFirstObject;

	private gPoint mFilletFirstPoint;

	private double mradius;

	public ActionFillet(double radius, gPoint FilletFirstPoint, vdCurve FilletFirstObject, vdLayout layout, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
		: base(layout, locklayerMethod)
	{
		mFilletFirstObject = FilletFirstObject;
		mFilletFirstPoint = FilletFirstPoint;
		mradius = radius;
	}

	protected override void OnDrawVisualize(vdFigure fig, gPoint worldpt)
	{
		IvdFillet filletFigure = fig as IvdFillet;
		vdEntities entities = new vdEntities();
		if (filletFigure != null)
		{
			// Only figures that implement IvdFillet are tried; any other figure leaves the list
			// empty and falls into the red marker branch.
			entities = Fillet(mlayout.Document, mFilletFirstObject, mFilletFirstPoint, fig as vdCurve, worldpt, mradius);
		}
		if (entities.Count == 0)
		{
			// The failure marker sits 12 pixels right of and above the cursor, has a radius of 8
			// pixels, and is crossed by a line through its centre at 45 degrees.
			gPoint center = OsnapOrthoMouseLocation;
			center.x += this.Render.PixelSize * 12.0;
			center.y += this.Render.PixelSize * 12.0;
			this.Render.PushPenstyle(new vdGdiPenStyle(System.Drawing.Color.Red, byte.MaxValue, IsWidthDU: false, 100.0));
			grCircle grCircle = new grCircle();
			grCircle.Center = center;
			grCircle.Radius = this.Render.PixelSize * 8.0;
			grCircle.Draw(this.Render);
			this.Render.DrawLine(null, grCircle.Center.Polar(Math.PI / 4.0, grCircle.Radius), grCircle.Center.Polar(Math.PI / 4.0, 0.0 - grCircle.Radius));
			this.Render.PopPenstyle();
			return;
		}
		this.Render.PushHighLightFilter(vdRender.HighLightFilter.On);
		foreach (vdFigure item in entities)
		{
			// Pieces that the fillet marked deleted, such as a segment trimmed away entirely, are
			// skipped in the preview.
			if (!item.Deleted)
			{
				item.Draw(this.Render);
			}
		}
		this.Render.PopHighLightFilter();
	}

	/// <summary>
	/// Builds the fillet on clones and returns the resulting entities, or an empty list when no
	/// fillet can be made.
	/// </summary>
	private static vdEntities Fillet(vdDocument Document, vdCurve curve1, gPoint ptOn1, vdCurve curve2, gPoint ptOn2, double radius)
	{
		vdArc arc = null;
		vdEntities entities = new vdEntities();
		double defaultPointEquality = Globals.DefaultPointEquality;
		double defaultLinearEquality = Globals.DefaultLinearEquality;
		// Point and length tolerances are tightened to 0.0001 while filleting, and every branch
		// falls through to the restore at the end because no path returns early.
		Globals.DefaultPointEquality = 0.0001;
		Globals.DefaultLinearEquality = 0.0001;
		// Two picks on the same polyline fillet the vertex between the two picked segments.
		if (curve1 == curve2 && curve1 is vdPolyline)
		{
			vdPolyline polyline = curve1.Clone(Document) as vdPolyline;
			int firstIndex = polyline.SegmentIndexFromPoint(ptOn1, 0.0001);
			if (firstIndex >= 0)
			{
				int secondIndex = polyline.SegmentIndexFromPoint(ptOn2, 0.0001);
				if (secondIndex >= 0)
				{
					int filletIndex = -1;
					bool closed = polyline.Flag == VdConstPlineFlag.PlFlagCLOSE || polyline.VertexList.IsClosed();
					int numOfSubEntities = polyline.GetNumOfSubEntities(recursive: true);
					// On a closed polyline the first and last segments meet at vertex 0: with 5
					// sub-entities, picks on segments 4 and 0 give filletIndex 0.
					if (closed && ((firstIndex == numOfSubEntities - 1 && secondIndex == 0) || (firstIndex == 0 && secondIndex == numOfSubEntities - 1)))
					{
						filletIndex = 0;
					}
					else if (Math.Abs(secondIndex - firstIndex) == 1)
					{
						// Adjacent segments share the vertex at the larger index: picks on
						// segments 2 and 3 give filletIndex 3. Segments that are not adjacent keep
						// -1 and produce nothing.
						filletIndex = Math.Max(firstIndex, secondIndex);
					}
					if (filletIndex >= 0 && polyline.FilletRadiusAtIndex(radius, filletIndex))
					{
						entities.AddItem(polyline);
					}
				}
			}
		}
		else if (curve1 is vdPolyline || curve2 is vdPolyline)
		{
			// When either curve is a polyline, the first curve is turned into a polyline that
			// takes the fillet. A first curve that is not a line, arc or polyline leaves this
			// null, so the result is empty.
			vdPolyline firstPolyline = null;
			if (curve1 is vdLine)
			{
				firstPolyline = ((vdLine)curve1).AsPolyline();
				firstPolyline.MatchProperties(curve1, Document);
			}
			else if (curve1 is vdArc)
			{
				firstPolyline = ((vdArc)curve1).AsPolyline();
				firstPolyline.MatchProperties(curve1, Document);
			}
			else if (curve1 is vdPolyline)
			{
				// A polyline first curve is filleted on a clone of the picked polyline.
				firstPolyline = curve1.Clone(Document) as vdPolyline;
				firstPolyline.MatchProperties(curve1, Document);
			}
			// curve2 is passed by ref, so the fillet may replace the second curve, and the output
			// arc is not added here.
			if (firstPolyline != null && firstPolyline.Fillet(radius, ref curve2, ptOn1, ptOn2, out arc))
			{
				entities.AddItem(firstPolyline);
			}
		}
		else
		{
			// Two non-polyline curves are both cloned; each clone and the new arc are returned
			// unless the fillet deleted that clone.
			vdCurve firstCurve = curve1.Clone(Document) as vdCurve;
			vdCurve secondCurve = curve2.Clone(Document) as vdCurve;
			if (firstCurve is IvdFillet && secondCurve is IvdFillet && ((IvdFillet)firstCurve).Fillet(radius, ref secondCurve, ptOn1, ptOn2, out arc))
			{
				if (firstCurve != null && !firstCurve.Deleted)
				{
					entities.AddItem(firstCurve);
				}
				if (secondCurve != null && !secondCurve.Deleted)
				{
					entities.AddItem(secondCurve);
				}
				if (arc != null)
				{
					entities.AddItem(arc);
				}
			}
		}
		Globals.DefaultPointEquality = defaultPointEquality;
		Globals.DefaultLinearEquality = defaultLinearEquality;
		return entities;
	}

	/// <summary>
	/// Runs the fillet pick modally. With OneClick false it keeps asking until a click hits an
	/// entity; with OneClick true it asks only once.
	/// </summary>
	public static StatusCode getUserEntityOneClick(bool OneClick, double radius, gPoint FilletFirstPoint, vdCurve FilletFirstObject, vdLayout Layout, out vdFigure retfig, out gPoint retpt, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
	{
		StatusCode statusCode = StatusCode.Other;
		retfig = null;
		retpt = null;
		bool done = false;
		while (retfig == null && !done)
		{
			done = OneClick;
			ActionFillet actionFillet = new ActionFillet(radius, FilletFirstPoint, FilletFirstObject, Layout, locklayerMethod);
			Layout.ActionAdd(actionFillet);
			statusCode = Layout.Document.ActionWaitToFinish(actionFillet, true);
			if (statusCode == StatusCode.Success)
			{
				// If the filtered hover pick finds nothing, a plain pick at the mouse position
				// within the scaled pick box is tried instead.
				retfig = actionFillet.getMouseOverEntity();
				if (retfig == null)
				{
					retfig = Layout.GetEntityFromPoint(actionFillet.GdiMousePos, Layout.ActiveActionRender.GlobalProperties.PickSizeScaled, onlyLayoutEntities: false, locklayerMethod);
				}
				retpt = actionFillet.Value as gPoint;
				continue;
			}
			// Any status other than Success, such as a cancel, clears both outputs and ends the
			// loop.
			retfig = null;
			retpt = null;
			break;
		}
		return statusCode;
	}
}

/// <summary>
/// Extend pick: the curve under the cursor is previewed extended up to the boundary entities in
/// mSelset.
/// </summary>
internal class ActionExtend : ActionGetSingleEntity
{
	internal vdSelection mSelset = new vdSelection();

	public ActionExtend(vdSelection selset, vdLayout layout, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
		: base(layout, locklayerMethod)
	{
		mSelset = selset;
	}

	protected override void OnDrawVisualize(vdFigure fig, gPoint worldpt)
	{
		// Figures that are not curves get no preview at all, not even the failure marker.
		if (!(fig is vdCurve))
		{
			return;
		}
		vdEntities entities = Extend(mlayout.Document, mSelset, fig as vdCurve, worldpt);
		if (entities.Count == 0)
		{
			gPoint center = OsnapOrthoMouseLocation;
			center.x += this.Render.PixelSize * 12.0;
			center.y += this.Render.PixelSize * 12.0;
			this.Render.PushPenstyle(new vdGdiPenStyle(System.Drawing.Color.Red, byte.MaxValue, IsWidthDU: false, 100.0));
			grCircle grCircle = new grCircle();
			grCircle.Center = center;
			grCircle.Radius = this.Render.PixelSize * 8.0;
			grCircle.Draw(this.Render);
			this.Render.DrawLine(null, grCircle.Center.Polar(Math.PI / 4.0, grCircle.Radius), grCircle.Center.Polar(Math.PI / 4.0, 0.0 - grCircle.Radius));
			this.Render.PopPenstyle();
			return;
		}
		this.Render.PushHighLightFilter(vdRender.HighLightFilter.On);
		foreach (vdFigure item in entities)
		{
			if (!item.Deleted)
			{
				item.Draw(this.Render);
			}
		}
		this.Render.PopHighLightFilter();
	}

	/// <summary>
	/// Returns one extended clone of the curve, or an empty list when there are no boundaries, no
	/// curve, no nearest point, or the extend fails.
	/// </summary>
	private static vdEntities Extend(vdDocument Document, vdSelection selset, vdCurve fig, gPoint figpt)
	{
		vdEntities entities = new vdEntities();
		if (selset == null || selset.Count < 1)
		{
			return entities;
		}
		if (fig == null)
		{
			return entities;
		}
		vdCurve curve = fig;
		// The nearest point on the curve to the cursor picks the end that is extended; it is in
		// user coordinates, so it is moved to world coordinates before Extend.
		gPoint nearestPoint = curve.getUserPointNearest(Document, figpt);
		if (nearestPoint == null)
		{
			return entities;
		}
		nearestPoint = Document.User2WorldMatrix.Transform(nearestPoint);
		vdCurve extendedCurve = curve.Clone(Document) as vdCurve;
		if (extendedCurve.Extend(selset, nearestPoint))
		{
			entities.AddItem(extendedCurve);
		}
		return entities;
	}

	public static StatusCode getUserEntityOneClick(bool OneClick, vdSelection selset, vdLayout Layout, out vdFigure retfig, out gPoint retpt, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
	{
		StatusCode statusCode = StatusCode.Other;
		retfig = null;
		retpt = null;
		bool done = false;
		while (retfig == null && !done)
		{
			done = OneClick;
			ActionExtend actionExtend = new ActionExtend(selset, Layout, locklayerMethod);
			Layout.ActionAdd(actionExtend);
			statusCode = Layout.Document.ActionWaitToFinish(actionExtend, true);
			if (statusCode == StatusCode.Success)
			{
				retfig = actionExtend.getMouseOverEntity();
				if (retfig == null)
				{
					retfig = Layout.GetEntityFromPoint(actionExtend.GdiMousePos, Layout.ActiveActionRender.GlobalProperties.PickSizeScaled, onlyLayoutEntities: false, locklayerMethod);
				}
				retpt = actionExtend.Value as gPoint;
				continue;
			}
			retfig = null;
			retpt = null;
			break;
		}
		return statusCode;
	}

	/// <summary>
	/// Like getUserEntityOneClick, but the prompt also accepts the document's configured string
	/// answers. The typed string is returned with null outputs; a picked point returns an empty
	/// string.
	/// </summary>
	public static string getUserEntityWithStringValuesOneClick(bool OneClick, vdSelection selset, vdLayout Layout, out vdFigure retfig, out gPoint retpt, vdDocument.LockLayerMethodEnum locklayerMethod = vdDocument.LockLayerMethodEnum.DisableAll)
	{
		string text = "";
		retfig = null;
		retpt = null;
		bool done = false;
		while (retfig == null && !done)
		{
			done = OneClick;
			ActionExtend actionExtend = new ActionExtend(selset, Layout, locklayerMethod);
			// These flags are already set by the base constructor; applying them again here leaves
			// the same result.
			actionExtend.SetAcceptedStringValues(Layout.Document.ActionUtility.mUserStrings, Layout.Document.ActionUtility.mDefaultValue);
			actionExtend.ValueTypeProp |= valueType.OBJECTSELECT | valueType.IGNORE_OSNAPS;
			actionExtend.ValuePointCS = ValuePointCoordinateSystem.User;
			Layout.ActionAdd(actionExtend);
			if (Layout.Document.ActionWaitToFinish(actionExtend, true) == StatusCode.Success)
			{
				object value = actionExtend.Value;
				if (value is gPoint)
				{
					retfig = Layout.getFilterSelect(actionExtend, locklayerMethod, VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
					if (retfig == null)
					{
						retfig = Layout.GetEntityFromPoint(actionExtend.GdiMousePos, Layout.ActiveActionRender.GlobalProperties.PickSizeScaled, onlyLayoutEntities: false, locklayerMethod);
					}
					retpt = actionExtend.Value as gPoint;
					text = "";
					continue;
				}
				if (value is string)
				{
					text = (string)actionExtend.Value;
					retfig = null;
					retpt = null;
					break;
				}
				retfig = null;
				retpt = null;
				break;
			}
			retfig = null;
			retpt = null;
			break;
		}
		return text;
	}
}

/// <summary>
/// Previews offset copies of one curve at a fixed distance on the side of the figure where the
/// cursor lies.
/// </summary>
internal class ActionOffset : ActionGetPoint
{
	private vdCurve mOffsetFigure;

	private vdLayout mlayout;

	private vdCurves curves;

	private double mDistance;

	private double mOffsetDistance;

	/// <summary>
	/// Side sign from the previous cursor move; 0 means no move has been handled yet.
	/// </summary>
	private double mPrevSide;

	private double mSide;

	private bool changed;

	public ActionOffset(vdLayout layout, vdCurve OffsetFigure, double distance)
	{
		ValueTypeProp |= valueType.POINT;
		ValuePointCS = ValuePointCoordinateSystem.User;
		mOffsetFigure = OffsetFigure;
		mlayout = layout;
		mDistance = distance;
	}

	private void DrawFigs()
	{
		if (changed)
		{
			// Offset curves are rebuilt only after a side change; otherwise the cached curves are
			// redrawn.
			curves = mOffsetFigure.getOffsetCurve(mOffsetDistance);
		}
		if (curves == null)
		{
			return;
		}
		this.Render.PushHighLightFilter(vdRender.HighLightFilter.On);
		foreach (vdCurve curve in curves)
		{
			if (!curve.Deleted)
			{
				curve.Draw(this.Render);
			}
		}
		this.Render.PopHighLightFilter();
	}

	protected override void PureDraw()
	{
		base.PureDraw();
		DrawFigs();
	}

	protected override void OnPositionChanged(gPoint newPosition)
	{
		// The cursor is projected onto the figure's own plane: moved to world, then into the
		// figure's ECS, flattened to z 0, and moved back to world, so the side test ignores height
		// above that plane.
		gPoint worldPoint = mlayout.Document.User2WorldMatrix.Transform(newPosition);
		Matrix eCSMatrix = mOffsetFigure.ECSMatrix;
		Matrix invertion = eCSMatrix.GetInvertion();
		gPoint ecsPoint = vdLayout.WorldToRealECSPoint(worldPoint, invertion);
		ecsPoint.z = 0.0;
		worldPoint = eCSMatrix.Transform(ecsPoint);
		mSide = mOffsetFigure.TestOffsetSide(worldPoint);
		// A negative product means the sign flipped, for example from +1 to -1, so the offset must
		// be recomputed. The first move, with mPrevSide 0, always forces it.
		changed = mSide * mPrevSide < 0.0;
		if (mPrevSide == 0.0)
		{
			changed = true;
		}
		// The side value also fixes the direction of the offset: the distance is multiplied by it.
		mOffsetDistance = mDistance * mSide;
		mPrevSide = mSide;
	}
}
