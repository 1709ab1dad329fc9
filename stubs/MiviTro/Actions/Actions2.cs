// Stand-in: the core of the CAD component is not in the commit. The point and reference-point
// actions that the slice's actions derive from. This stand-in's control runs no actions: the
// members hold their values and the virtual steps do nothing.
using System;
using MiviTro.Geometry;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.WinMessages;

namespace MiviTro.Actions
{
    /// <summary>The coordinate system an action gives its point value in.</summary>
    public enum ValuePointCoordinateSystem { World = 0, User = 1 }
    /// <summary>Where a point action's fixed point lies.</summary>
    public enum FixPointLocationEnum { None = 0 }
    /// <summary>What a selection transform action does with the mouse.</summary>
    public enum ActionTransformParameter { Translation = 0 }

    public abstract partial class BaseAction
    {
        public enum MouseLogicType { MOUSE_DEFAULT = 0, MOUSE_DX = 1 }
        /// <summary>How mouse moves without a button are taken (shared by all actions).</summary>
        public static MouseLogicType MouseLogic = MouseLogicType.MOUSE_DEFAULT;
        public delegate void WorldToUserMatrix(BaseAction theAction, ref Matrix world2user);
        public delegate void ActionCancel(BaseAction sender);
        public delegate void ActionFinish(BaseAction sender);
        public delegate void DrawOsnapsEventHandler(BaseAction theAction, OsnapMode mode, vdRender render, ref bool cancel);
        public delegate void ActionDraw(BaseAction theAction, bool isHideMode, ref bool cancel);
        public delegate void ActionDrawAfter(BaseAction theAction, bool isHideMode);
        public delegate void OnGetFixPositionEventHandler(BaseAction theAction, ref System.Drawing.Point gdiMouseLocation, ref gPoint mouseLocation, ref gPoint orthoPoint);
        public delegate void OnShowEventHandler(BaseAction theAction);
        public delegate void OnHideEventHandler(BaseAction theAction);
        public delegate void JobLoopExEventHandler(BaseAction theAction, MessageManager.MSG msg, ref bool cancel);
        public delegate void ActionMouseEventHandler(BaseActionMouseEventArgs args);
        // The events a layout hooks to follow its actions; this stand-in's views run no actions, so none is raised.
        public event WorldToUserMatrix OnWorldToUserMatrix;
        public event ActionCancel OnCancel;
        public event ActionFinish OnFinish;
        public event DrawOsnapsEventHandler OnDrawOsnaps;
        public event ActionDraw OnDraw;
        public event ActionDrawAfter OnDrawAfter;
        public event OnGetFixPositionEventHandler OnGetFixPosition;
        public event OnShowEventHandler OnShow;
        public event OnHideEventHandler OnHide;
        public event JobLoopExEventHandler OnJobLoopEx;
        public event ActionMouseEventHandler OnMouseMove, OnMouseEnter, OnMouseLeave, OnTimerIdle, OnMouseDown, OnMouseUp, OnMouseDoubleClick;

        /// <summary>The point the action's rubber line starts from (null when none).</summary>
        public virtual gPoint ReferencePoint { get; set; }
        /// <summary>The mouse point after snaps and ortho.</summary>
        public gPoint OrthoPoint { get; set; } = new gPoint();
        public gPoint OsnapOrthoMouseLocation { get { return OrthoPoint; } }
        public bool IsPolarTrackOn { get; set; }
        public OsnapMode OsnapOverrideMode { get; set; }
        public BaseActionMouseEventArgs MouseArgs { get; set; } = new BaseActionMouseEventArgs();
        public vdSelection SelectedEntities { get { return MouseArgs.SelectedEntities; } }
        object mSnapObject;
        /// <summary>The object whose figures give the snap points.</summary>
        public void SetsupportObjectSnapObject(object obj) { mSnapObject = obj; }
        /// <summary>Cancels the action (it ends without a value).</summary>
        public void CancelAction(BaseAction action) { Cancelled = true; if (OnCancel != null) OnCancel(this); DeActivated(); }
        /// <summary>True while the action's control has the keyboard focus.</summary>
        public bool IsFocused { get { return Render != null && Render.control != null && Render.control.Focused; } }
        /// <summary>Where the fixed point of the action lies.</summary>
        public FixPointLocationEnum FixPointLocation { get; set; }
        /// <summary>When set, the action raises none of its events.</summary>
        public bool FreezeEvents { get; set; }
        /// <summary>True when the typed point had a z value.</summary>
        public bool HasPointZValue { get; set; }
        public bool IsParsed { get { return mIsParsed; } }
        public void ShowCursor(Cursor cursor) { if (Render != null && Render.control != null) Render.control.Cursor = cursor; }
    }

    /// <summary>An action that asks for a point.</summary>
    public partial class ActionGetPoint : BaseAction
    {
        public ActionGetPoint() { }
        public virtual ValuePointCoordinateSystem ValuePointCS { get; set; }
        /// <summary>Called when the mouse point changes (user coordinates).</summary>
        protected virtual void OnPositionChanged(gPoint newPosition) { }
    }

    /// <summary>An action that asks for a point relative to a reference point (a rubber line follows the mouse).</summary>
    public partial class ActionGetRefPoint : ActionGetPoint
    {
        protected ActionGetRefPoint() { }
        public ActionGetRefPoint(gPoint reference, vdLayout layout) { ReferencePoint = reference; Layout = layout; Owner = layout; }
        public vdLayout Layout { get; private set; }
        public virtual bool HideRubberLine { get { return false; } }
        /// <summary>Called when the action has its value.</summary>
        protected virtual void OnFinishAction() { }
    }

    public partial class ActionGetPoint
    {
        protected StringArray mAcceptedStrings = new StringArray();
        protected string mAcceptedDefault = "";
        /// <summary>The words the action takes besides a point, and the default one.</summary>
        public void SetAcceptedStringValues(StringArray values, string defaultValue) { mAcceptedStrings = values ?? new StringArray(); mAcceptedDefault = defaultValue ?? ""; }
    }

    /// <summary>Moves, turns or scales a selection with the mouse.</summary>
    public partial class ActionGetTranfromSelection : ActionGetRefPoint
    {
        public ActionGetTranfromSelection(gPoint reference, vdLayout layout, vdSelection selection, ActionTransformParameter parameter) : base(reference, layout)
        {
            Selection = selection; Parameter = parameter;
        }
        public vdSelection Selection { get; private set; }
        public ActionTransformParameter Parameter { get; private set; }
    }
}

namespace vdlcm
{
    /// <summary>The component's licence library: its checks are not imitated; everything answers unlicensed.</summary>
    public static partial class StaticMethods
    {
        public static partial class RuntimeLicense
        {
            public static object Validate(Type type, object instance, System.Reflection.Assembly callingAssembly) { return null; }
            public static bool IsLicensed(Type type) { return false; }
        }
        public static int _isl() { return 0; }
        public static int VLCV(string lcval, string filename) { return 0; }
    }
}
