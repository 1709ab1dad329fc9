// Stand-in: the core of the CAD component is not in the commit; more of the missing half of the
// slice's vdDocument: the settings, stacks and hooks its figures, layouts, actions and dialogs use.
// The stand-in's views run no user actions and raise no drawing events to hosts, so most hooks only
// hold their values or answer that nothing handled them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.WinMessages;

namespace MiviTro.Professional.vdObjects
{
    public sealed partial class vdDocument
    {
        public delegate void DrawAfterEventHandler(object sender, vdRender render);
        public delegate void DrawOverAllEventHandler(object sender, vdRender render, ref bool cancel);
        public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
        [Flags] public enum ExtraGripsEnum { None = 0, ExtraTextGrips = 1 }

        /// <summary>Raised after the views drew the drawing (the stand-in's views do not raise it).</summary>
        public event DrawAfterEventHandler OnDrawAfter;
        /// <summary>Raised to draw over all the views (the stand-in's views do not raise it).</summary>
        public event DrawOverAllEventHandler OnDrawOverAll;
        /// <summary>Raised after an object of the document changed (the stand-in does not raise it).</summary>
        public event AfterModifyObjectEventHandler OnAfterModifyObject;

        /// <summary>The clipboard formats of copied drawing data.</summary>
        public const string ClipboardVDMLFormat = "VDML_FORMAT", ClipboardVDMLBytesFormat = "VDML_BYTES_FORMAT";

        public Stack<bool> FreezeModifyEvents { get; } = new Stack<bool>();
        public Stack<bool> FreezeActionsStack { get; } = new Stack<bool>();
        internal bool mIsOnPaint;
        internal LockLayerMethodEnum mLockLayerMethodCheck;
        public bool IsDisposed { get; private set; }
        public bool IsTopMostDocumet { get { return TopMostDocumet == this; } }

        public ExtraGripsEnum ExtraGrips { get; set; }
        public Matrix World2ViewMatrix { get { return mActiveLayOut.World2ViewMatrix; } set { mActiveLayOut.World2ViewMatrix = value; } }
        public vdDimstyle ActiveDimStyle { get; set; }
        public vdMultilineStyle ActiveMultiLineStyle { get; set; }
        public double ActiveThickness { get; set; }
        public VdConstVerJust ActiveTextVerJustify { get; set; } = VdConstVerJust.VdTextVerTop;
        public VdConstHorJust ActiveTextHorJustify { get; set; } = VdConstHorJust.VdTextHorLeft;
        public vdMText.LineSpaceFlag ActiveMTextLineSpacing { get; set; }
        public double ActiveMTextLineSpacingFactor { get; set; } = 1.0;
        public bool MirrorText { get; set; }
        public vdDocument.MatchXpropertiesFlag MatchXproperties { get { return mMatchXproperties.Count > 0 ? mMatchXproperties.Peek() : MatchXpropertiesFlag.None; } }
        /// <summary>The text styles that multiline texts make for their inline font changes.</summary>
        public vdTextstyles MtextStyles { get { if (mMtextStyles == null) mMtextStyles = Table(new vdTextstyles()); return mMtextStyles; } }
        vdTextstyles mMtextStyles;
        public double MouseWheelZoomScale { get; set; } = 0.8;
        public bool OsnapModePreserve { get; set; }
        public OsnapMode osnapMode { get; set; }
        public string ToolTipText { get; set; } = "";
        /// <summary>The notes drawn over the views (none in this stand-in).</summary>
        public vdNotes Notes { get; } = new vdNotes();

        /// <summary>Asks the views to paint again.</summary>
        public void Invalidate(Rectangle rect) { RequestRedraw(); }
        public void Invalidate(Box box) { RequestRedraw(); }
        public void StartThread(string name) { }
        public void EndThread() { }
        /// <summary>Whether the evaluation limits apply: the component's licence is not imitated, so always.</summary>
        public bool testevl(int feature) { return true; }
        /// <summary>Empties the document.</summary>
        public void ClearAll() { New(); }
        public override void Dispose() { IsDisposed = true; base.Dispose(); }

        /// <summary>The figures of the model, the paper layouts and the blocks, and the table objects.</summary>
        public IEnumerable<vdPrimary> GetPrimaries(bool includeFigures)
        {
            foreach (vdLayer o in mLayers) yield return o;
            foreach (vdTextstyle o in mTextStyles) yield return o;
            foreach (vdLineType o in mLineTypes) yield return o;
            foreach (vdBlock b in mBlocks) { yield return b; if (includeFigures) foreach (vdFigure f in b.Entities) yield return f; }
            if (!includeFigures) yield break;
            foreach (vdFigure f in mModel.Entities) yield return f;
            foreach (vdLayout l in mLayOuts) foreach (vdFigure f in l.Entities) yield return f;
        }

        /// <summary>The TrueType font families of the system.</summary>
        public StringArray GetTTFFonts()
        {
            StringArray r = new StringArray();
            using (System.Drawing.Text.InstalledFontCollection fc = new System.Drawing.Text.InstalledFontCollection())
                foreach (FontFamily f in fc.Families) r.AddItem(f.Name);
            return r;
        }
        /// <summary>The shape fonts (.shx) found in the support path.</summary>
        public StringArray GetSHXFonts() { return FindSupportFiles("*.shx"); }
        /// <summary>The big shape fonts of the support path (this stand-in tells none apart from the others).</summary>
        public StringArray GetBigSHXFonts() { return new StringArray(); }
        StringArray FindSupportFiles(string pattern)
        {
            StringArray r = new StringArray();
            foreach (string d in (SupportPath ?? "").Split(';'))
                if (d.Trim() != "" && Directory.Exists(d.Trim()))
                    foreach (string f in Directory.GetFiles(d.Trim(), pattern)) r.AddItem(Path.GetFileName(f));
            return r;
        }

        /// <summary>Asks for a drawing file to open; the name, or null when cancelled.</summary>
        public object GetOpenFileNameDlg(int flags, string fileName, int filterIndex, System.Windows.Forms.IWin32Window owner = null)
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog { Filter = MiviTro.Professional.Components.vdOpenSaveDialog.GetOpenDialogFilter(), FileName = fileName ?? "" })
                return dlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK ? dlg.FileName : null;
        }
        /// <summary>Whether the file is of a kind Open reads (DXF in this stand-in).</summary>
        public bool IsvalidOpenFormat(string fileName) { return string.Equals(Path.GetExtension(fileName ?? ""), ".dxf", StringComparison.OrdinalIgnoreCase); }
        /// <summary>Attaches a drawing as an external reference; not loaded by this stand-in (null).</summary>
        public vdInsert XrefAttach(string fileName, gPoint insertion, vdEntities entities) { return null; }

        // The drawing and action hooks: nothing handles them here.
        public void ActionApplySectionAndLights(vdRender render) { }
        internal bool RaiseOnDrawBackground(vdRender render) { return false; }
        internal bool RaiseOnDraw(vdRender render) { return false; }
        internal void RaiseOnDrawAfter(vdRender render) { if (OnDrawAfter != null) OnDrawAfter(this, render); }
        internal void RaiseActionAdded(BaseAction action) { }
        /// <summary>Whether a host cancels the start of an action (no host does here).</summary>
        internal bool RaiseActionStart(string name) { return false; }
        internal bool RaiseOnActionDraw(BaseAction action, bool isHideMode) { return false; }
        internal bool RaiseOnActionJobLoop(BaseAction action, MessageManager.MSG msg) { return false; }
        internal bool RaiseOnActionDrawOsnap(OsnapMode mode, vdRender render) { return false; }
        internal void RaiseOnGripSelectionModified(vdLayout layout, vdSelection selection) { }
        internal void RaiseExportedExtraFiles(string fileName, object extraFiles) { }
        internal void RaiseProgressEx(long percent, string jobDescription) { RaiseProgress(percent, jobDescription); }
        /// <summary>How figures are picked by a render (their outlines, in this stand-in).</summary>
        internal PickEntityMode GetEntitySelectMode(vdRender render) { return PickEntityMode.Default; }
        internal void SetOsnapSelectMethod(RenderSelect render) { }
    }

    /// <summary>How a pick finds figures.</summary>
    public enum PickEntityMode { Default = 0 }

    /// <summary>The notes drawn over the views of a document (none are kept by this stand-in).</summary>
    public partial class vdNotes
    {
        public void Draw(vdRender render) { }
    }
}
