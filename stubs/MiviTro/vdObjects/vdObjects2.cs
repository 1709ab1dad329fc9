// Stand-in: the core of the CAD component is not in the commit. More of its document objects and
// helpers that the slice calls: colour extras, extra-property transforms, undo, progress, external
// references, printer scale names, dialog helpers and file helpers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdObjects
{
    public partial class vdColor
    {
        /// <summary>True when the colour is the foreground colour (it follows the background).</summary>
        public bool IsForGround { get { return ColorFlag == ColorType.Foreground; } }
        public byte AlphaBlending { get; set; } = 255;
        /// <summary>The image and its placement used as the material of a fill.</summary>
        public vdImageDef MaterialImage { get; set; }
        public Matrix MaterialMatrix { get; set; }
        /// <summary>The colour as a 0xAABBGGRR number (the order native code takes).</summary>
        public int ToInt32() { Color c = SystemColor; return c.R | c.G << 8 | c.B << 16 | AlphaBlending << 24; }
    }

    public partial class vdXProperty
    {
        /// <summary>How the value changes when its figure is moved (as the DXF extended data codes).</summary>
        public enum TransformationType { No = 0, WorldSpacePosition = 1, WorldSpaceDisplacement = 2, WorldDirection = 3, WorldSpaceDist = 4, WorldSpaceScale = 5 }
        public TransformationType TransformID { get; set; }
        public bool VisibleOnForms { get; set; } = true;
        public bool Deleted { get; set; }
        public void CopyFrom(vdXProperty from) { if (from == null) return; Name = from.Name; PropValue = from.PropValue; TransformID = from.TransformID; VisibleOnForms = from.VisibleOnForms; }
    }

    public partial class vdUndoHistory
    {
        /// <summary>Undoes the last group; this stand-in keeps no undo records, so nothing changes.</summary>
        public void Undo() { }
    }

    public partial class vdMeterProgress
    {
        /// <summary>Whether the views paint while a meter runs.</summary>
        public bool RaiseOnPaint { get; set; }
        public void SetProgressBarPercent(double part) { if (mDocument != null) mDocument.RaiseProgress((long)Math.Max(0, Math.Min(100, part * 100)), mJob); }
    }

    public partial class vdExternalReferences
    {
        /// <summary>The external references loaded (none by this stand-in).</summary>
        public int Count { get { return 0; } }
        public void GetAllXrefs(vdDocuments into) { }
        public System.Collections.Generic.IEnumerator<vdDocument> GetEnumerator() { yield break; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A list of documents (the external references of a drawing).</summary>
    public class vdDocuments : List<vdDocument> { }

    public partial class PrinterScale
    {
        public double Numerator { get { return PrintUnits; } set { PrintUnits = value; } }
        public double Denumerator { get { return DrawingUnits; } set { DrawingUnits = value; } }
    }
}

namespace MiviTro.Render
{
    /// <summary>A view to render: its height and centre (drawing units), pixel size and origin.</summary>
    public class vdRenderViewProperties : IvdRenderViewProperties
    {
        public double mViewSize; public gPoint mCenter; public int mWidth, mHeight; public Point mUL;
        public vdRenderViewProperties(double viewSize, gPoint center, int width, int height, Point upperLeft, vdRender.VdConstPerspectiveMod perspective)
        {
            mViewSize = viewSize; mCenter = new gPoint(center); mWidth = width; mHeight = height; mUL = upperLeft;
        }
        /// <summary>The drawing area of the view.</summary>
        public Box Extends
        {
            get { double h = mViewSize / 2.0, w = h * mWidth / Math.Max(1, mHeight); return new Box(new gPoint(mCenter.x - w, mCenter.y - h), new gPoint(mCenter.x + w, mCenter.y + h)); }
        }
    }
}

namespace MiviTro.Professional.ActionUtility
{
    public partial class Utility
    {
        /// <summary>The words a string request accepts and the default one.</summary>
        internal MiviTro.Professional.vdCollections.StringArray mUserStrings = new MiviTro.Professional.vdCollections.StringArray();
        internal string mDefaultValue = "";
        /// <summary>Asks the user to pick figures (none: the stand-in runs no user actions); the given set, unchanged.</summary>
        public vdSelection getUserSelection(vdSelection set, bool keepGrips) { return set; }
    }
}

namespace MiviTro.Professional.Dialogs
{
    using MiviTro.Professional.vdObjects;
    public static partial class VdrawDialogs
    {
        /// <summary>Where dialogs open.</summary>
        public static FormStartPosition staticStartPosition = FormStartPosition.CenterParent;
        public static Point staticLocation = Point.Empty;
        /// <summary>The dialog of the type, made with its own constructor (no dialog resources are loaded).</summary>
        public static object getDialogRes(Type type, vdDocument document)
        {
            Form f = (Form)System.Activator.CreateInstance(type, true);
            f.StartPosition = staticStartPosition;
            return f;
        }
    }
    /// <summary>The same dialog helpers under their other name.</summary>
    public static class FenberelDialogs
    {
        public static object getDialogRes(Type type, vdDocument document) { return VdrawDialogs.getDialogRes(type, document); }
        public static DialogResult ShowDialog(Form dialog, vdDocument document, IWin32Window owner) { return VdrawDialogs.ShowDialog(dialog, document, owner); }
        public static DialogResult ShowDialog(CommonDialog dialog, vdDocument document, IWin32Window owner) { return VdrawDialogs.ShowDialog(dialog, document, owner); }
    }
}

namespace MiviTro.Professional.vdObjects
{
    using MiviTro.Generics;
    public static partial class vdGlobals
    {
        public static string GetFileName(string fileName) { return System.IO.Path.GetFileName(fileName ?? ""); }
        public static string GetFileNameWithoutExtensionNoCopy(string fileName) { return System.IO.Path.GetFileNameWithoutExtension(fileName ?? ""); }
        /// <summary>A value of the component's registry key; the default when absent (always off Windows).</summary>
        public static string getuservalue(Microsoft.Win32.RegistryKey root, string name, string defaultValue)
        {
            if (!MiviTro.WinMessages.Kernel32.IsWindowsPlatform) return defaultValue;
            try { using (Microsoft.Win32.RegistryKey k = root.OpenSubKey(@"Software\MiviTro")) { object v = k == null ? null : k.GetValue(name); return v == null ? defaultValue : v.ToString(); } }
            catch { return defaultValue; }
        }
        /// <summary>The tiles a large render is split into; one tile here (the whole area), whose bitmap size goes into memorySize.</summary>
        public static vdArray<vdRenderViewProperties> SplitRender(vdRenderViewProperties whole, ref int memorySize, int maxWidth, int maxHeight)
        {
            vdArray<vdRenderViewProperties> r = new vdArray<vdRenderViewProperties>();
            r.AddItem(whole);
            memorySize = Math.Max(memorySize, whole.mWidth * whole.mHeight * 4);
            return r;
        }
    }
}
