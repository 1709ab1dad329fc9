// Stand-in: the core of the CAD component is not in the commit. The document's named tables, kept
// in plain lists; each knows its default entries.
using System;
using System.IO;
using System.Globalization;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;
using MiviTro.Render;

namespace MiviTro.Professional.vdCollections
{
    /// <summary>A table of named objects with default entries that cannot be removed.</summary>
    [Serializable]
    public abstract partial class vdTableCollection<T> : vdNamedTable<T> where T : vdNamedPrimary, new()
    {
        /// <summary>The names of the default entries.</summary>
        protected virtual string[] DefaultNames { get { return new string[0]; } }
        public bool IsDefault(vdPrimary obj)
        {
            T t = obj as T;
            if (t == null) return false;
            foreach (string n in DefaultNames) if (string.Equals(n, t.Name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
        /// <summary>Adds the default entries that are missing.</summary>
        public virtual void EnsureDefaults()
        {
            foreach (string n in DefaultNames) if (FindName(n) == null) Add(n);
        }
        /// <summary>A new object of the given name, added to the table; the one already there when the name exists.</summary>
        public T Add(string name)
        {
            T t = FindName(name);
            if (t != null) return t;
            t = new T();
            t.SetUnRegisterDocument(Document);
            t.Name = name;
            AddItem(t);
            return t;
        }
        /// <summary>The object of this table with the name of obj, added as a copy when missing.</summary>
        public T InsertCopyOf(T obj)
        {
            if (obj == null) return null;
            T t = FindName(obj.Name);
            if (t != null) return t;
            t = (T)obj.Clone(Document);
            AddItem(t);
            return t;
        }
        public System.Array GetNotDeletedItems() { return mItems.FindAll(i => !i.Deleted).ToArray(); }
    }

    [Serializable]
    public partial class vdLayers : vdTableCollection<vdLayer>
    {
        protected override string[] DefaultNames { get { return new[] { "0" }; } }
        /// <summary>The layer "0".</summary>
        public vdLayer Standard { get { return FindName("0") ?? Add("0"); } }
    }

    [Serializable]
    public partial class vdLineTypes : vdTableCollection<vdLineType>
    {
        protected override string[] DefaultNames { get { return new[] { "ByLayer", "ByBlock", "Solid" }; } }
        public vdLineType Solid { get { return FindName("Solid") ?? Add("Solid"); } }
        public vdLineType ByLayer { get { return FindName("ByLayer") ?? Add("ByLayer"); } }
        public vdLineType ByBlock { get { return FindName("ByBlock") ?? Add("ByBlock"); } }
        public override void EnsureDefaults()
        {
            base.EnsureDefaults();
            AddDashed("DASHED", "__ __ __", 0.5, -0.25);
            AddDashed("HIDDEN", "_ _ _ _", 0.25, -0.125);
            AddDashed("CENTER", "____ _ ____ _", 1.25, -0.25, 0.25, -0.25);
            AddDashed("DOT", ". . . .", 0, -0.25);
            AddDashed("DASHDOT", "__ . __ .", 0.5, -0.25, 0, -0.25);
        }
        void AddDashed(string name, string description, params double[] segments)
        {
            if (FindName(name) != null) return;
            vdLineType lt = Add(name);
            lt.Description = description;
            lt.Segments.AddRange(segments);
        }
    }

    [Serializable]
    public partial class vdTextstyles : vdTableCollection<vdTextstyle>
    {
        protected override string[] DefaultNames { get { return new[] { "Standard" }; } }
        public vdTextstyle Standard { get { return FindName("Standard") ?? Add("Standard"); } }
    }

    [Serializable]
    public partial class vdDimstyles : vdTableCollection<vdDimstyle>
    {
        protected override string[] DefaultNames { get { return new[] { "Standard" }; } }
    }

    [Serializable]
    public partial class vdMultilineStyles : vdTableCollection<vdMultilineStyle>
    {
        protected override string[] DefaultNames { get { return new[] { "Standard" }; } }
    }

    [Serializable]
    public partial class vdImages : vdTableCollection<vdImageDef> { }

    [Serializable]
    public partial class vdGroups : vdTableCollection<vdGroup> { }

    [Serializable]
    public partial class vdLights : vdNamedTable<vdLight> { }

    [Serializable]
    public partial class vdProxyClasses : vdGenericCollection<vdProxyClass>
    {
        public vdProxyClass FindName(string commonName)
        {
            foreach (vdProxyClass p in mItems) if (p.CommonName == commonName) return p;
            return null;
        }
    }

    [Serializable]
    public partial class vdHatchPatterns : vdTableCollection<vdHatchPattern>
    {
        protected override string[] DefaultNames { get { return new[] { "SOLID" }; } }

        /// <summary>
        /// Reads the patterns of a .pat file ("*NAME, description" followed by lines of
        /// "angle, x-origin, y-origin, delta-x, delta-y [, dash…]"); with replace, patterns already
        /// in the table take the file's lines. False when the file cannot be read.
        /// </summary>
        public bool Load(string fileName, bool replace)
        {
            string[] lines;
            try { lines = File.ReadAllLines(fileName); } catch { return false; }
            vdHatchPattern cur = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                int c = line.IndexOf(';');
                if (c >= 0) line = line.Substring(0, c).Trim();
                if (line == "") continue;
                if (line.StartsWith("*"))
                {
                    string[] h = line.Substring(1).Split(new[] { ',' }, 2);
                    string name = h[0].Trim();
                    cur = FindName(name);
                    if (cur != null && !replace) { cur = null; continue; }
                    if (cur == null) cur = Add(name);
                    cur.PatternLines.Clear();
                    cur.Description = h.Length > 1 ? h[1].Trim() : "";
                    continue;
                }
                if (cur == null) continue;
                string[] v = line.Split(',');
                if (v.Length < 5) continue;
                double[] d = new double[v.Length];
                for (int i = 0; i < v.Length; i++) double.TryParse(v[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d[i]);
                // The file gives the offset along and across the line; stored here in world X/Y.
                double a = d[0] * Math.PI / 180.0, ca = Math.Cos(a), sa = Math.Sin(a);
                grPatternLine pl = new grPatternLine
                {
                    Angle = a, OriginX = d[1], OriginY = d[2],
                    OffsetX = d[3] * ca - d[4] * sa, OffsetY = d[3] * sa + d[4] * ca
                };
                for (int i = 5; i < d.Length; i++) pl.Dashes.Add(d[i]);
                cur.PatternLines.Add(pl);
            }
            return true;
        }
    }
}
