// Stand-in: the core of the CAD component is not in the commit. More values of the table objects
// and collections that the slice's dialogs show and edit: visibility on forms, layer flags, text
// style fonts and extras, multiline style elements, layer groups and filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;

namespace MiviTro.Professional.vdPrimaries
{
    public abstract partial class vdPrimary
    {
        /// <summary>False for objects the dialogs do not list (internal ones).</summary>
        public bool VisibleOnForms { get; set; } = true;
        /// <summary>How the object is being made (a memory copy while cloned).</summary>
        public ConstPrimaryObjectFlag PrimaryFlag { get; set; }
    }

    public partial class vdLayer
    {
        public bool On { get { return !_LayerOff; } set { _LayerOff = !value; } }
        /// <summary>Whether the layer's figures are printed.</summary>
        public bool Plot { get; set; } = true;
        /// <summary>The figures of the document that are on the layer.</summary>
        public vdEntities GetReferenceObjects()
        {
            vdEntities r = new vdEntities();
            if (Document != null) foreach (vdPrimary p in Document.GetPrimaries(true)) { vdFigure f = p as vdFigure; if (f != null && f.Layer == this) r.AddItem(f); }
            return r;
        }
    }

    /// <summary>The dashes of a line type: positive drawn, negative gap, zero a dot.</summary>
    [Serializable]
    public class vdLinetypeSegments : List<double>
    {
        /// <summary>The length of the pattern (the sum of the absolute dash lengths).</summary>
        public double OverAllLength { get { double l = 0; foreach (double d in this) l += Math.Abs(d); return l; } }
    }

    public partial class vdLineType
    {
        public string Comment { get { return Description; } set { Description = value; } }
        /// <summary>True when the dashes are in pixels, not drawing units.</summary>
        public bool IsDPIScale { get; set; }
        /// <summary>The dash pattern the pens draw with.</summary>
        public MiviTro.Render.LineType GetgrLineType() { return Segments.Count == 0 ? MiviTro.Render.LineType.SolidDefault : new MiviTro.Render.LineType(Segments.ToArray(), IsDPIScale); }
    }

    public partial class vdTextstyle
    {
        internal BkMask mBackGroundMask;
        grTextStyle mGr;
        public string BigFontFile { get; set; } = "";
        public grTextStyleExtra Extra { get; } = new grTextStyleExtra();
        public bool Bold { get { return Extra.Bold; } set { Extra.Bold = value; } }
        public bool IsItalic { get { return Extra.Italic; } set { Extra.Italic = value; } }
        public bool IsUnderLine { get { return Has(grTextStyleExtra.TextLineFlags.UnderLine); } set { Set(grTextStyleExtra.TextLineFlags.UnderLine, value); } }
        public bool IsOverLine { get { return Has(grTextStyleExtra.TextLineFlags.OverLine); } set { Set(grTextStyleExtra.TextLineFlags.OverLine, value); } }
        public bool IsStrikeOut { get { return Has(grTextStyleExtra.TextLineFlags.CenterLine); } set { Set(grTextStyleExtra.TextLineFlags.CenterLine, value); } }
        public double ObliqueAngle { get { return Extra.ObliqueAngle; } set { Extra.ObliqueAngle = value; } }
        bool Has(grTextStyleExtra.TextLineFlags f) { return (Extra.TextLine & f) != 0; }
        void Set(grTextStyleExtra.TextLineFlags f, bool on) { Extra.TextLine = on ? Extra.TextLine | f : Extra.TextLine & ~f; }
        /// <summary>The font measures of the style.</summary>
        public grTextStyle GrTextStyle { get { if (mGr == null || mGr.FontName != FontFile) mGr = new grTextStyle(FontFile); return mGr; } }
    }

    public partial class vdDimstyle
    {
        public double TextHeight { get; set; } = 0.18;
        public double ScaleFactor { get; set; } = 1.0;
    }

    public partial class vdMultilineStyle
    {
        public string Description { get; set; } = "";
        public VdMultilineFlags Flags { get; set; }
        public vdColor FillColor { get; set; }
        public double StartAngle { get; set; } = Math.PI / 2;
        public double EndAngle { get; set; } = Math.PI / 2;
        public vdHatchProperties HatchProperties { get; set; }
        public vdMultilineStyleElements Elements { get; } = new vdMultilineStyleElements();
    }

    /// <summary>The lines of a multiline style.</summary>
    [Serializable]
    public class vdMultilineStyleElements : List<vdMultilineStyleElement>
    {
        public void AddItem(vdMultilineStyleElement e) { Add(e); }
        public void RemoveItem(vdMultilineStyleElement e) { Remove(e); }
        public void RemoveAll() { Clear(); }
    }

    public partial class vdImageDef
    {
        ByteArray mBytes;
        /// <summary>True when the image's bytes are kept in the drawing.</summary>
        public bool IsEmbeded { get { return mBytes != null; } }
        public void EmbedImage() { if (mBytes == null && File.Exists(FileName)) { mBytes = new ByteArray(); foreach (byte b in File.ReadAllBytes(FileName)) mBytes.AddItem(b); } }
        internal void InternalSetBytes(ByteArray bytes)
        {
            mBytes = bytes;
            try { Image = bytes == null ? null : Image.FromStream(new MemoryStream(bytes.ToByteArray())); } catch { Image = null; }
        }
        internal ByteArray InternalGetBytes() { EmbedImage(); return mBytes ?? new ByteArray(); }
    }

    public partial class vdGroup
    {
        public void AddRange(vdSelection set) { if (set != null) foreach (vdFigure f in set) AddItem(f); }
        public IEnumerator<vdFigure> GetEnumerator() { return mItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return mItems.GetEnumerator(); }
    }

    /// <summary>A named group of layers, possibly inside another group.</summary>
    [Serializable]
    public class vdLayersGroup : vdNamedPrimary, IEnumerable<vdLayer>
    {
        readonly List<vdLayer> mLayers = new List<vdLayer>();
        public vdLayersGroup() { }
        public vdLayersGroup(vdDocument doc, string name) { SetUnRegisterDocument(doc); Name = name; }
        public vdNamedPrimary GroupOwner { get; set; }
        public int Count { get { return mLayers.Count; } }
        public bool AddItem(vdLayer layer) { if (layer == null || mLayers.Contains(layer)) return false; mLayers.Add(layer); return true; }
        public bool RemoveItem(vdLayer layer) { return mLayers.Remove(layer); }
        public IEnumerator<vdLayer> GetEnumerator() { return mLayers.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return mLayers.GetEnumerator(); }
    }

    /// <summary>A named filter of layers: the layers whose names match its pattern (* and ? wildcards).</summary>
    [Serializable]
    public class vdLayersFilter : vdNamedPrimary
    {
        public vdLayersFilter() { }
        public vdLayersFilter(vdDocument doc, string name) { SetUnRegisterDocument(doc); Name = name; }
        public string FilterName { get { return Name; } set { Name = value; } }
        public string LayerNamePattern { get; set; } = "*";
        public vdNamedPrimary GroupOwner { get; set; }
        public vdLayer[] GetFilteredLayers()
        {
            List<vdLayer> r = new List<vdLayer>();
            if (Document == null) return r.ToArray();
            string rx = "^" + System.Text.RegularExpressions.Regex.Escape(LayerNamePattern ?? "*").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            foreach (vdLayer l in Document.Layers) if (System.Text.RegularExpressions.Regex.IsMatch(l.Name, rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase)) r.Add(l);
            return r.ToArray();
        }
    }
}

namespace MiviTro.Professional.vdCollections
{
    using MiviTro.Professional.vdPrimaries;
    public abstract partial class vdTableCollection<T>
    {
        /// <summary>The entries that are not deleted and that the dialogs list.</summary>
        public T[] GetNotDeletedItemsAndVisibleOnForms() { return mItems.FindAll(i => !i.Deleted && i.VisibleOnForms).ToArray(); }
    }

    public partial class vdLayers
    {
        public vdLayersGroups LayersGroups { get { if (mGroups == null) { mGroups = new vdLayersGroups(); mGroups.InternalSetOwner(this); mGroups.SetDocument(Document, true); } return mGroups; } }
        public vdLayersFilters LayersFilters { get { if (mFilters == null) { mFilters = new vdLayersFilters(); mFilters.InternalSetOwner(this); mFilters.SetDocument(Document, true); } return mFilters; } }
        vdLayersGroups mGroups;
        vdLayersFilters mFilters;
    }
    [Serializable] public class vdLayersGroups : vdNamedTable<vdLayersGroup> { }
    [Serializable] public class vdLayersFilters : vdNamedTable<vdLayersFilter> { }

    public partial class vdLineTypes
    {
        /// <summary>True for ByLayer, ByBlock and Solid.</summary>
        public bool isDefaultLinetype(string name) { foreach (string n in DefaultNames) if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return true; return false; }
        /// <summary>Asks for a .lin file and loads its line types; false when none was chosen or read.</summary>
        public bool LoadLinWithDlg(bool replace)
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog { Filter = "Linetype files (*.lin)|*.lin" })
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && LoadLin(dlg.FileName, replace);
        }
        /// <summary>Reads a .lin file ("*NAME,description" then "A,dash,gap,…").</summary>
        public bool LoadLin(string fileName, bool replace)
        {
            string[] lines;
            try { lines = File.ReadAllLines(fileName); } catch { return false; }
            vdLineType cur = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith(";")) continue;
                if (line.StartsWith("*"))
                {
                    string[] h = line.Substring(1).Split(new[] { ',' }, 2);
                    cur = FindName(h[0].Trim());
                    if (cur != null && !replace) { cur = null; continue; }
                    if (cur == null) cur = Add(h[0].Trim());
                    cur.Description = h.Length > 1 ? h[1].Trim() : "";
                    cur.Segments.Clear();
                    continue;
                }
                if (cur == null || !line.StartsWith("A", StringComparison.OrdinalIgnoreCase)) continue;
                foreach (string v in line.Substring(1).Split(','))
                {
                    double d;
                    if (double.TryParse(v.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) cur.Segments.Add(d);
                }
            }
            return true;
        }
    }

    public partial class vdDimstyles { public vdDimstyle Standard { get { return FindName("Standard") ?? Add("Standard"); } } }
    public partial class vdMultilineStyles { public vdMultilineStyle Standard { get { return FindName("Standard") ?? Add("Standard"); } } }
    public partial class vdGroups
    {
        /// <summary>When set, picking a figure does not pick its whole group.</summary>
        public bool IgnoreGroups { get; set; }
    }
    public partial class vdLights
    {
        /// <summary>The default light (none is made by this stand-in).</summary>
        public vdLight Default { get { return null; } }
    }

    public partial class vdSelection
    {
        public Box GetBoundingBox() { Box b = new Box(); foreach (vdFigure f in this) b.AddBox(f.BoundingBox); return b; }
        public vdRender.DrawStatus Draw(vdRender render, object sender)
        {
            foreach (vdFigure f in this) if (f.Draw(render) == vdRender.DrawStatus.Break) return vdRender.DrawStatus.Break;
            return vdRender.DrawStatus.Successed;
        }
        /// <summary>Fills the selection with the figures of the active layout that the filter accepts.</summary>
        public void FilterSelect(vdFilterObject filter)
        {
            RemoveAll();
            if (Document == null || filter == null) return;
            foreach (vdFigure f in Document.ActiveLayOut.Entities)
            {
                if (filter.IsAccepted(f)) AddItem(f, true, AddItemCheck.Nochecking);
                vdInsert ins = f as vdInsert;
                if (filter.NestedObjects && ins != null && ins.Block != null) foreach (vdFigure n in ins.Block.Entities) if (filter.IsAccepted(n)) AddItem(n, true, AddItemCheck.Nochecking);
            }
        }
    }

    /// <summary>What a selection filter accepts: figures of the listed type names (all when none), with nested figures when asked.</summary>
    public class vdFilterObject
    {
        public StringArray Types { get; } = new StringArray();
        public bool NestedObjects { get; set; }
        public bool IsAccepted(vdFigure f) { return Types.Count == 0 || Types.Contains(f.GetType().Name, true); }
    }

    public partial class StringArray
    {
        public void Add(string s) { AddItem(s); }
        public bool Contains(string s, bool ignoreCase)
        {
            foreach (string i in this) if (string.Equals(i, s, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return true;
            return false;
        }
        public string[] ToStringArray() { string[] r = new string[Count]; for (int i = 0; i < Count; i++) r[i] = this[i]; return r; }
    }
}
