// Stand-in: the core of the CAD component is not in the commit. The document's commands that the
// program calls directly; interactive ones only set the control's mode.
using System;
using System.Collections.Generic;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    public partial class vdCommandAction
    {
        /// <summary>The selection that CmdSelect fills.</summary>
        public const string PreviousSelectionName = "VDRAW_PREVIOUS_SELSET";
        readonly vdDocument mDocument;
        public vdCommandAction(vdDocument document) { mDocument = document; }

        /// <summary>True while a pan was asked for: the next drag of the left mouse button moves the view.</summary>
        public bool PanActive { get; set; }

        /// <summary>Shows a prompt on the command line.</summary>
        public void Prompt(string prompt) { mDocument.RaisePrompt(prompt); }
        /// <summary>Starts panning with the mouse.</summary>
        public void Pan() { PanActive = true; Prompt("Pan: drag with the left mouse button"); }
        public void Cancel() { PanActive = false; Prompt("Command:"); }
        /// <summary>Ends the innermost running action (only a pan here).</summary>
        public void Cancel1() { Cancel(); }
        public void RegenAll() { mDocument.RequestRedraw(); }

        /// <summary>"ALL" puts every visible figure of the active layout into the previous selection; false for other modes.</summary>
        public bool CmdSelect(string mode)
        {
            vdSelection s = mDocument.Selections.Add(PreviousSelectionName);
            s.RemoveAll();
            if (!string.Equals(mode, "ALL", StringComparison.OrdinalIgnoreCase)) return false;
            foreach (vdFigure f in mDocument.ActiveLayOut.Entities) if (f.IsVisible()) s.AddItem(f);
            return true;
        }
        /// <summary>Moves the figures by the vector from one point to the other.</summary>
        public bool CmdMove(object selection, object from, object to)
        {
            vdSelection s = selection as vdSelection;
            gPoint p1 = from as gPoint, p2 = to as gPoint;
            if (s == null || p1 == null || p2 == null) return false;
            Matrix m = new Matrix();
            m.TranslateMatrix(p2 - p1);
            foreach (vdFigure f in s) { f.Transformby(m); f.Update(); }
            return true;
        }
        /// <summary>Scales the figures about the base point.</summary>
        public bool CmdScale(object selection, object basePoint, object scale)
        {
            vdSelection s = selection as vdSelection;
            gPoint b = basePoint as gPoint;
            if (s == null || b == null) return false;
            double k = Convert.ToDouble(scale);
            Matrix m = new Matrix();
            m.TranslateMatrix(b * -1.0); m.ScaleMatrix(k, k, k); m.TranslateMatrix(b);
            foreach (vdFigure f in s) { f.Transformby(m); f.Update(); }
            return true;
        }
        /// <summary>Attaches a drawing file as an external reference (not supported: no figures are added).</summary>
        public bool CmdXref(object fileName) { mDocument.RaiseGenericError("CmdXref", "External references are not supported"); return false; }
        /// <summary>Attaches (A), binds (B), reloads (R), detaches (D) or unloads (U) an external reference; not supported here (false).</summary>
        public bool CmdXref(string action, string fileName, object insertionPoint, object scales, object rotation, int flags) { return CmdXref(fileName); }

        /// <summary>The document's own commands that a command string can run.</summary>
        public bool ExecuteCommand(string command)
        {
            switch ((command ?? "").Trim().ToUpperInvariant())
            {
                case "ZOOME": mDocument.ZoomExtents(); mDocument.RequestRedraw(); return true;
                case "ZOOMIN": mDocument.ZoomScale(2.0); mDocument.RequestRedraw(); return true;
                case "ZOOMOUT": mDocument.ZoomScale(0.5); mDocument.RequestRedraw(); return true;
                case "PAN": Pan(); return true;
                case "REDRAW": case "REGEN": mDocument.RequestRedraw(); return true;
                default: return false;
            }
        }
    }

    /// <summary>Undo groups are counted only: the stand-in keeps no undo.</summary>
    public partial class vdUndoHistory
    {
        readonly Stack<bool> mEnable = new Stack<bool>();
        int mGroups;
        public bool IsInAction { get { return false; } }
        public bool Enable { get { return mEnable.Count == 0 || mEnable.Peek(); } }
        public void StoreUndoGroup(bool addGroup) { mGroups += addGroup ? 1 : -1; }
        public void StoreUndoGroup(bool addGroup, string name) { StoreUndoGroup(addGroup); }
        public void PushEnable(bool state) { mEnable.Push(state); }
        public void PopEnable() { if (mEnable.Count > 0) mEnable.Pop(); }
        public void Clear() { mGroups = 0; mEnable.Clear(); }
        /// <summary>Keeps the old value of an object's property for undo (not kept by this stand-in).</summary>
        public void Store(object obj, string propertyName, object oldValue) { }
    }

    /// <summary>Passes the progress of a long job to the document's progress events.</summary>
    public partial class vdMeterProgress
    {
        readonly vdDocument mDocument;
        long mLimit, mPos;
        string mJob = "";
        public vdMeterProgress(vdDocument document) { mDocument = document; }
        public void start(string job, long limit) { mJob = job; mLimit = Math.Max(1, limit); mPos = 0; if (mDocument != null) mDocument.RaiseProgressStart(job, limit); }
        public void Progress() { mPos++; if (mDocument != null) mDocument.RaiseProgress(Math.Min(100, mPos * 100 / Math.Max(1, mLimit)), mJob); }
        public void stop() { if (mDocument != null) mDocument.RaiseProgressStop(mJob); }
    }

    /// <summary>The document's table of object GUIDs.</summary>
    public partial class vdDocumentGuidTable : MiviTro.Serialize.vdGuidTable { }

    /// <summary>The drawings attached as external references; none are loaded by this stand-in.</summary>
    public partial class vdExternalReferences : System.Collections.Generic.IEnumerable<vdDocument>
    {
        readonly vdDocument mDocument;
        public vdExternalReferences(vdDocument document) { mDocument = document; }
        /// <summary>External references are not loaded: always null.</summary>
        public vdDocument Add(string path, bool unloaded) { return null; }
        public void Purge() { }
    }
}
