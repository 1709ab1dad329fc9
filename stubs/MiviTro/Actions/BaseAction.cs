// Stand-in: the core of the CAD component is not in the commit. The base of its user actions (the
// slice's ActionManager and grip action derive from it), the render wrapper they draw on, and the
// small action types other classes test for. This stand-in's control runs no actions: the members
// hold their values and the virtual steps do nothing.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.WinMessages;

namespace MiviTro.Actions
{
    /// <summary>A document whose figures offer snap points.</summary>
    public interface ISupportObjectSnaps { }
    /// <summary>The COM face of an action.</summary>
    public interface IBaseAction { }
    /// <summary>How a tool tip is shown.</summary>
    public interface IToolTipDisplayProps { }

    public enum StatusCode { Success = 0, Cancel = 1, Other = 3 }

    public abstract partial class BaseAction : IBaseAction, IDisposable
    {
        [Flags]
        public enum valueType { NONE = 0, POINT = 1, MULTIOBJECTSELECT = 16, SUPPORT_PERSPECTIVEMOD = 32, OBJECTSELECT = 64, IGNORE_OSNAPS = 128, HOLDKEYANDMOUSEINPUT = 256, LOCKTIMER = 512 }
        /// <summary>The mouse state passed to the layout's action handlers.</summary>
        public partial class BaseActionMouseEventArgs : EventArgs
        {
            public vdSelection SelectedEntities = new vdSelection();
            public MouseEventArgs MouseArgs;
            /// <summary>The action the mouse event came from.</summary>
            public BaseAction Sender;
            /// <summary>The figure under the mouse, or null.</summary>
            public object MouseOverEntity;
            /// <summary>The figures nested under the mouse (the outermost first).</summary>
            public vdEntities InnerEntityTree = new vdEntities();
            public vdRender.DrawStatus EntityDrawStatus;
            public bool IsIdle;
            public void SelectActionMouseOverEntity(object entity) { MouseOverEntity = entity; }
        }

        /// <summary>The keys held while the user works (shared by all actions).</summary>
        public static Keys PressedKeyCode = Keys.None;
        public static bool IsTouchScreen = false;

        public valueType ValueTypeProp { get; set; }
        /// <summary>The value the action ended with (a point, a distance…); null while running.</summary>
        public object Value { get; set; }
        public bool Cancelled { get; set; }
        /// <summary>True when the action waits for a point (the cursor shows it).</summary>
        public virtual bool WaitingPoint { get; set; }
        /// <summary>True when the action waits for the user.</summary>
        public virtual bool UserWaiting { get { return true; } }
        public virtual bool SendKeyEvents { get { return true; } }
        public virtual bool ShowOnPaint { get { return true; } }
        /// <summary>Whether a new action may end this one.</summary>
        public virtual bool AllowDeactivateFromAction(BaseAction newAction) { return true; }
        /// <summary>Takes a window message (none come off Windows).</summary>
        public virtual void WndProc(MessageManager.MSG m) { }
        /// <summary>Starts the action.</summary>
        public virtual void Start() { Activated(); }
        /// <summary>Ends the action.</summary>
        protected virtual void End() { DeActivated(); }
        /// <summary>The view (layout or viewport) the action runs in.</summary>
        public object Owner { get; set; }
        public virtual ActionWrapperRender Render { get; set; }
        public bool IsStarted { get; protected set; }
        protected bool mIsParsed;
        /// <summary>The mouse position in pixels and in world coordinates.</summary>
        public Point GdiMousePos { get; set; }
        public gPoint MouseLocation { get; set; } = new gPoint();
        /// <summary>True when the mouse is over a grip point.</summary>
        public bool IsGripLocation { get; set; }
        public virtual bool UsesDraw { get { return true; } }
        public virtual bool ContainsScreenPaints { get { return false; } }

        /// <summary>The value as text in the document's units.</summary>
        public virtual string GetValueString(LUnits lunits, AUnits aunits)
        {
            gPoint p = Value as gPoint;
            if (p != null) return lunits.FormatLength(p.x) + "," + lunits.FormatLength(p.y) + "," + lunits.FormatLength(p.z);
            if (Value is double) return lunits.FormatLength((double)Value);
            return Value == null ? "" : Value.ToString();
        }
        public bool ContainsMouse(MouseEventArgs e) { return Render != null && Render.control != null && Render.control.ClientRectangle.Contains(e.Location); }
        /// <summary>Ends the action.</summary>
        public void FinishAction(BaseAction action) { IsStarted = false; }

        public virtual void Dispose() { }
        public virtual bool Activated() { IsStarted = true; return true; }
        public virtual bool DeActivated() { IsStarted = false; return true; }
        public virtual void Show() { }
        public virtual void Hide() { }
        protected virtual void PureDraw() { }
        public virtual void Draw() { PureDraw(); }
        public virtual void DrawPick() { }
        public virtual void DrawAxis() { }
        public virtual void OnIdle() { }
        public virtual void ScreenPaint(ActionWrapperRender render) { }
        public virtual void KeyDown(KeyEventArgs e) { }
        public virtual void MouseDown(MouseEventArgs e) { }
        public virtual void MouseDoubleClick(MouseEventArgs e) { }
        public virtual void MouseWheel(MouseEventArgs e) { }
        public virtual void MouseMove(MouseEventArgs e, gPoint cursorpos, gPoint orthoPoint) { MouseLocation = new gPoint(cursorpos); GdiMousePos = e.Location; }
        /// <summary>Takes a typed value; the base knows none (false).</summary>
        public virtual bool Parse(string value, Matrix user2world, LUnits lunits, AUnits aunits) { return false; }
    }
    public partial class ActionPan : BaseAction { }
    public partial class ActionGetRectFromPointSelectDCS : BaseAction { }
    public partial class ActionUserDynamicRot : BaseAction { }
    public partial class WalkThroughAction : BaseAction { }

    /// <summary>The render an action draws on, over the control that shows the layout.</summary>
    public partial class ActionWrapperRender : vdRender
    {
        /// <summary>The drawing state of the render's window.</summary>
        public partial class GraphicsContextState { public bool NeedRedraw; }
        public Control control { get; set; }
        public GraphicsContextState GraphicsContext { get; } = new GraphicsContextState();
        /// <summary>The Graphics the action draws on (the control's, created on demand).</summary>
        public Graphics BitmapGraphics { get { return control == null ? null : control.CreateGraphics(); } }
        /// <summary>The render of the control the action's view paints with.</summary>
        public vdRender ControlRender { get; set; } = new vdRender();
        public void Refresh() { ClearScreen(); }
        public void BeginBreakCount(MessageManager.BreakMessageMethod method) { }
        public void EndBreakCount() { }
        /// <summary>The colour as it shows on the background.</summary>
        public Color GetVisibleColor(Color color) { return GetFinalColor(color, 255); }
        vdglTypes.COLOR_MIX mColorMix;
        public vdglTypes.COLOR_MIX SetColorMixMode(vdglTypes.COLOR_MIX mode) { vdglTypes.COLOR_MIX old = mColorMix; mColorMix = mode; return old; }
        /// <summary>Limits the drawing to the figures in the box of another view; false: this stand-in draws no action figures.</summary>
        public bool SetDrawEntities(bool on, Box extents, vdRender viewRender) { return false; }
        public void Lock() { }
        public void UnLock(bool clear) { }
        /// <summary>Asks the control to paint again.</summary>
        public void Invalidate(bool clearScreen) { ClearScreen(); }
        /// <summary>Asks the control to paint the box (grown by the margin) again.</summary>
        public void Invalidate(Box box, double margin, bool update) { ClearScreen(); }
        public Point MousePosition() { return control == null ? Point.Empty : control.PointToClient(Control.MousePosition); }
        public bool Contains(Point p) { return control != null && control.ClientRectangle.Contains(p); }
        /// <summary>Asks the control to paint again (drawn actions are not kept by this stand-in).</summary>
        public void ClearScreen() { if (control != null) control.Invalidate(); }
    }

    /// <summary>Looks for the references an object holds to a table object.</summary>
    public partial class ObjectWalker
    {
        public int Count { get; private set; }
        public static ObjectWalker getObjectReferences(vdBaseObject outer, vdPrimary obj, bool stopAtFirst)
        {
            ObjectWalker w = new ObjectWalker();
            if (outer == null || obj == null) return w;
            vdTableDependeciesArgs args = new vdTableDependeciesArgs(obj, vdTableDependeciesArgs.TableTypes.All);
            outer.GetTableDependecies(args);
            w.Count = args.IsObjectFound ? 1 : 0;
            return w;
        }
    }
}

namespace MiviTro.Professional.ActionUtilities
{
    using MiviTro.Actions;
    using MiviTro.Generics;

    /// <summary>Moves the picked grip points of figures; the stand-in runs no user actions, so nothing moves.</summary>
    public partial class CmdMoveGripPoints : BaseAction
    {
        public CmdMoveGripPoints(gPoint reference, vdLayout layout, vdSelection entities, vdArray<Int32Array> indexes) { MouseLocation = reference; }
    }
}
