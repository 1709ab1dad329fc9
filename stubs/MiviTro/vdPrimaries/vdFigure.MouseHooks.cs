// Stand-in: the core of the CAD component is not in the commit. More of the base of figures: the
// mouse hooks a layout calls on the figure under the mouse, the modify event that linked figures
// follow, and the drawing-list steps (this stand-in keeps no drawing lists).
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;

namespace MiviTro.Professional.vdPrimaries
{
    public abstract partial class vdFigure
    {
        /// <summary>Raised after a property of this figure changed (the stand-in does not raise it).</summary>
        public event vdDocument.AfterModifyObjectEventHandler OnAfterModifyObjectEx;

        // The mouse over a figure: hosts may hook these; the figures of this stand-in do nothing.
        public virtual bool MouseEnter(object sender, BaseAction.BaseActionMouseEventArgs args) { return true; }
        public virtual void MouseLeave(object sender, BaseAction.BaseActionMouseEventArgs args) { }
        public virtual void MouseMove(object sender, BaseAction.BaseActionMouseEventArgs args) { }
        public virtual void MouseDown(object sender, BaseAction.BaseActionMouseEventArgs args) { }
        public virtual void MouseUp(object sender, BaseAction.BaseActionMouseEventArgs args) { }
        public virtual void MouseDoubleClick(object sender, BaseAction.BaseActionMouseEventArgs args) { }
        /// <summary>Draws the figure highlighted under the mouse.</summary>
        internal void InternalDrawSelectedHilight(vdLayout layout, vdRenderGlobalProperties.SelectionPreviewFlags flags, BaseAction.BaseActionMouseEventArgs args) { }

        /// <summary>Whether a host gave the grip points (none does here).</summary>
        internal bool RaiseOnGetGripPoints(gPoints points) { return false; }
        /// <summary>Whether a host moved the grip points itself (none does here).</summary>
        internal bool RaiseOnMoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz) { return false; }
        /// <summary>Starts drawing from the figure's drawing list; false: there is none, the figure draws itself.</summary>
        internal bool ListStart(vdRender render) { return false; }
        /// <summary>Ends the drawing list; false: none was kept.</summary>
        internal bool ListEnd(vdRender render) { return false; }
        /// <summary>Called after the figure drew itself.</summary>
        internal void AfterDraw(vdRender render) { }
    }
}

namespace MiviTro.Professional.vdObjects
{
    public abstract partial class vdBaseObject
    {
        public delegate void NeedDocumentEventHandler(vdBaseObject sender, ref vdDocument document);
        /// <summary>Raised when an object without a document needs one (to measure texts, for example).</summary>
        public event NeedDocumentEventHandler NeedDocument;
    }
}

namespace MiviTro.Professional.vdFigures
{
    /// <summary>The reader of DXF strings.</summary>
    public static class vdfReader
    {
        /// <summary>The string as stored in a figure (kept as given; null becomes empty).</summary>
        public static string ConvertString(string value) { return value ?? ""; }
    }
}
