/*
 * Runs a timer-driven animation as a modal action that takes over input and redrawing of the
 * active layout. Start saves the current view into an undo group and then turns off undo recording
 * and normal screen painting; End undoes those steps in reverse. Each timer tick measures the
 * milliseconds since the previous tick into Period, lets drawscene change the view, and
 * invalidates the render. Overlay drawing goes through the document's OnDrawOverAll event, with
 * render states switched off around drawoverall and then restored. MyAnimationAction orbits the
 * camera around the drawing extents and shows a frame rate label.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.DrawElements;
using MiviTro.Geometry;
using MiviTro.Professional.ActionUtility.SpaceNavigator;
using MiviTro.Professional.Components;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.WinMessages;

namespace MiviTro.Professional.ActionUtility;

public abstract class AnimationAction : BaseAction
{
	private vdDocument mDocument;

	private Timer mTimer = new Timer();

	private int period;

	private int starttick;

	public vdDocument document => mDocument;

	/// <summary>
	/// Paused simply means the timer is disabled, so a new action counts as paused until Play runs.
	/// </summary>
	public bool IsPaused => !mTimer.Enabled;

	public int Period => period;

	public AnimationAction(vdDocument doc, int timerInterval)
	{
		mDocument = doc;
		FixPointLocation = FixPointLocationEnum.None;
		mTimer.Interval = Math.Max(1, timerInterval);
		mTimer.Tick += mTimer_Tick;
		ValueTypeProp |= valueType.HOLDKEYANDMOUSEINPUT | valueType.LOCKTIMER | valueType.SUPPORT_PERSPECTIVEMOD | valueType.IGNORE_OSNAPS;
	}

	public void Play()
	{
		if (IsPaused)
		{
			if (IsStarted)
			{
				base.Render.control.Focus();
			}
			// Period is reset so the first frame after resuming does not use a stale interval.
			period = 0;
			mTimer.Enabled = true;
		}
	}

	public void Pause()
	{
		period = 0;
		mTimer.Enabled = false;
	}

	public override void WndProc(MiviTro.WinMessages.MessageManager.MSG m)
	{
		// A mouse message that SiApp.TrackMouseEvents handles and that still has a zero result is
		// marked with result 1.
		if (SiApp.TrackMouseEvents(m) != null && m.Result == IntPtr.Zero)
		{
			m.Result = new IntPtr(1);
		}
	}

	public override bool Activated()
	{
		bool activated = base.Activated();
		if (activated)
		{
			Play();
		}
		return activated;
	}

	public override bool DeActivated()
	{
		// The screen is cleared before base deactivation, while Render is still checked for null.
		if (base.Render != null)
		{
			base.Render.ClearScreen();
		}
		bool deactivated = base.DeActivated();
		if (deactivated)
		{
			Pause();
			base.Render.Invalidate(clearScreen: false);
		}
		return deactivated;
	}

	public override void Show()
	{
		base.Show();
		ShowCursor(Cursors.Default);
	}

	public override void Start()
	{
		// View matrix, centre and size are stored in one undo group before recording is disabled,
		// so the whole animation can be reverted in a single undo step.
		document.UndoHistory.StoreUndoGroup(addGroup: true, "AnimationAction");
		document.UndoHistory.Store(document, "World2ViewMatrix", document.World2ViewMatrix);
		document.UndoHistory.Store(document, "ViewCenter", document.ViewCenter);
		document.UndoHistory.Store(document, "ViewSize", document.ViewSize);
		document.UndoHistory.StoreUndoGroup(addGroup: false, "AnimationAction");
		// Undo recording stays disabled until End calls PopEnable, so view changes made during the
		// animation are not recorded.
		document.UndoHistory.PushEnable(state: false);
		FreezeEvents = true;
		document.ActiveLayOut.SetDisableScreenPaint(disable: true);
		document.OnDrawOverAll += document_OnDrawOverAll;
		base.Start();
	}

	protected override void End()
	{
		base.End();
		document.OnDrawOverAll -= document_OnDrawOverAll;
		document.ActiveLayOut.SetDisableScreenPaint(disable: false);
		FreezeEvents = false;
		document.UndoHistory.PopEnable();
	}

	public override void KeyDown(KeyEventArgs e)
	{
		// Key value 27 finishes the action; every other key is ignored.
		if (e.KeyValue == 27)
		{
			FinishAction(this);
		}
	}

	/// <summary>
	/// Other actions can never deactivate this one; it ends only through FinishAction.
	/// </summary>
	public override bool AllowDeactivateFromAction(BaseAction newAction)
	{
		return false;
	}

	public override bool SendKeyEvents => false;

	public override bool ShowOnPaint => false;

	public override bool UsesDraw => false;

	public virtual void drawscene(vdRender render)
	{
	}

	public virtual void drawoverall(vdRender render, ref bool cancel)
	{
	}

	private void mTimer_Tick(object sender, EventArgs e)
	{
		if (IsStarted && base.Render != null)
		{
			// The first tick only records a start time; later ticks store the elapsed
			// milliseconds, at least 1, into Period and then redraw.
			if (starttick == 0)
			{
				starttick = Environment.TickCount;
			}
			else
			{
				period = Math.Max(1, Environment.TickCount - starttick);
				starttick = Environment.TickCount;
			}
			redraw();
		}
	}

	private void document_OnDrawOverAll(object sender, vdRender render, ref bool cancel)
	{
		// Each Enable call returns the previous state, which is restored after drawoverall so the
		// overlay leaves the render as it found it.
		bool coordCorrection = render.EnableCoordCorrection(enable: false);
		bool depthBuffer = render.EnableDepthBuffer(enable: false);
		bool bufferId = render.EnableBufferId(enable: false);
		bool lighting = render.EnableLighting(enable: false);
		bool colorBuffer = render.EnableColorBuffer(enable: true);
		bool texture = render.EnableTexture(enable: false);
		vdRender.PolygonModeEnum polygonMode = render.PolygonMode;
		render.PolygonMode = vdRender.PolygonModeEnum.FILL;
		vdRender.ColorDisplay colorPalette = render.ColorPalette;
		render.ColorPalette = vdRender.ColorDisplay.TrueColor;
		render.BreakOnMessage = MessageManager.BreakMessageMethod.None;
		drawoverall(render, ref cancel);
		render.ColorPalette = colorPalette;
		render.PolygonMode = polygonMode;
		render.EnableTexture(texture);
		render.EnableColorBuffer(colorBuffer);
		render.EnableLighting(lighting);
		render.EnableDepthBuffer(depthBuffer);
		render.EnableBufferId(bufferId);
		render.EnableCoordCorrection(coordCorrection);
	}

	private void redraw()
	{
		drawscene(base.Render);
		// Message breaking is limited to action draws only while this invalidate runs.
		base.Render.ControlRender.BreakOnMessage = MessageManager.BreakMessageMethod.ActionDraw;
		base.Render.Invalidate(clearScreen: true);
		base.Render.ControlRender.BreakOnMessage = MessageManager.BreakMessageMethod.None;
	}
}

internal class MyAnimationAction : AnimationAction
{
	private double pos;

	private vdText mtext;

	/// <summary>
	/// The label is created once on first use and reused for every frame after that.
	/// </summary>
	private vdText Text
	{
		get
		{
			if (mtext != null)
			{
				return mtext;
			}
			mtext = new vdText(document)
			{
				TextString = "",
				InsertionPoint = new gPoint(),
				HorJustify = VdConstHorJust.VdTextHorLeft,
				VerJustify = VdConstVerJust.VdTextVerBottom,
				Draw3DFlag = Draw3DFlagEnum.ExcludeFromList,
				AlignToViewSize = 8.0,
				PenColor = new vdColor(System.Drawing.Color.SkyBlue),
				BackGroundMask = true,
				BackgroundMaskBorder = true,
				BackGroundMaskOffset = 0.2,
				BackGroundMaskColor = new vdColor(System.Drawing.Color.LightGray)
			};
			return mtext;
		}
	}

	public MyAnimationAction(vdDocument doc, int interval)
		: base(doc, interval)
	{
	}

	/// <summary>
	/// Key value 80 toggles between Play and Pause, and 27 ends the action.
	/// </summary>
	public override void KeyDown(KeyEventArgs e)
	{
		if (e.KeyValue == 27)
		{
			FinishAction(this);
		}
		else if (e.KeyValue == 80)
		{
			if (base.IsPaused)
			{
				Play();
			}
			else
			{
				Pause();
			}
		}
	}

	public override void Show()
	{
		base.Show();
		ShowCursor(Cursors.SizeWE);
	}

	public override void drawscene(vdRender render)
	{
		Box drawingExtents = render.DrawingExtents;
		if (!drawingExtents.IsNormal)
		{
			return;
		}
		// Orbit radius is half the diagonal of the extents. For 30 by 40 extents that is 25; with
		// a 60 degree lens and half thickness 10, distance is 25 / tan 30° ≈ 43.3, giving about
		// 68.3.
		double radius = Math.Sqrt(drawingExtents.Width * drawingExtents.Width + drawingExtents.Height * drawingExtents.Height) / 2.0;
		if (Globals.AreEqualLength(radius, 0.0))
		{
			return;
		}
		double halfLensAngle = Globals.DegreesToRadians(render.LensAngle) / 2.0;
		double halfThickness = drawingExtents.Thickness / 2.0;
		double distance = Math.Max(radius, halfThickness) / Math.Tan(halfLensAngle);
		radius += distance;
		// The radius cancels out, so the angle grows by 2π × Period / 60000. With Period in
		// milliseconds, that is one full orbit every 60000 ms.
		double step = radius * 2.0 * Math.PI / 60000.0;
		double angle = (pos + step * (double)base.Period / radius) % (radius * 2.0 * Math.PI);
		pos = angle;
		gPoint midPoint = drawingExtents.MidPoint;
		gPoint eye = midPoint.Polar(angle, radius);
		// The eye is lifted by a quarter of the extents thickness so the camera looks slightly
		// down on the midpoint.
		eye.z += halfThickness * 0.5;
		Matrix matrix = new Matrix();
		matrix.SetLookAt(eye, midPoint, 0.0);
		render.CurrentMatrix = matrix;
		render.ViewCenter = new gPoint(0.0, 0.0);
		render.ViewSize = drawingExtents.Thickness * 1.5;
	}

	public override void drawoverall(vdRender render, ref bool cancel)
	{
		vdRender.VdConstPerspectiveMod perspectiveMod = render.PerspectiveMod;
		render.PerspectiveMod = vdRender.VdConstPerspectiveMod.PerspectOFF;
		// The label is placed 25 pixels in from the minimum corner of the clip bounds, at the
		// depth of the extents midpoint so it is not clipped.
		gPoint insertion = render.ClipBounds.ToBox().Min + new gPoint(render.PixelSize * 25.0, render.PixelSize * 25.0, 0.0);
		insertion.z = render.CurrentMatrix.Transform(render.DrawingExtents.MidPoint).z;
		// The frame rate comes from the last tick interval: a Period of 40 ms shows 25 FPS.
		Text.TextString = $"{(int)(1000.0 / (double)base.Period),3} FPS";
		Text.InsertionPoint = insertion;
		Text.Update();
		render.PushToViewMatrix();
		Text.Draw(render);
		render.PopMatrix();
		render.PerspectiveMod = perspectiveMod;
		// Setting cancel to true tells the caller that this handler has done the overlay drawing.
		cancel = true;
	}
}
