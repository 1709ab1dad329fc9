// Stand-in: the core of the CAD component is not in the commit. Collects the table objects that
// document objects refer to, or looks for one of them.
using System;
using System.Collections.Generic;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.vdPrimaries
{
    public partial class vdTableDependeciesArgs : IDisposable
    {
        [Flags]
        public enum TableTypes
        {
            None = 0, Layers = 1, Blocks = 2, DimStyles = 4, LineTypes = 8, TextStyles = 16, ImageDefs = 32,
            HatchPatterns = 64, MultiLineStyles = 128, All = 255
        }

        readonly vdPrimary mSearchObject;
        readonly HashSet<vdBaseObject> mSearched = new HashSet<vdBaseObject>();
        public vdLayers Layers;
        public vdBlocks Blocks;
        public vdDimstyles DimStyles;
        public vdLineTypes LineTypes;
        public vdTextstyles TextStyles;
        public vdImages ImageDefs;
        public vdHatchPatterns HatchPatterns;
        public vdMultilineStyles MultilineStyles;
        public bool IsObjectFound;

        /// <summary>With a search object, only looks whether something refers to it; otherwise collects the asked tables.</summary>
        public vdTableDependeciesArgs(vdPrimary searchObject, TableTypes types)
        {
            mSearchObject = searchObject;
            if ((types & TableTypes.Layers) != 0) Layers = new vdLayers();
            if ((types & TableTypes.Blocks) != 0) Blocks = new vdBlocks();
            if ((types & TableTypes.DimStyles) != 0) DimStyles = new vdDimstyles();
            if ((types & TableTypes.LineTypes) != 0) LineTypes = new vdLineTypes();
            if ((types & TableTypes.TextStyles) != 0) TextStyles = new vdTextstyles();
            if ((types & TableTypes.ImageDefs) != 0) ImageDefs = new vdImages();
            if ((types & TableTypes.HatchPatterns) != 0) HatchPatterns = new vdHatchPatterns();
            if ((types & TableTypes.MultiLineStyles) != 0) MultilineStyles = new vdMultilineStyles();
        }

        /// <summary>Collects into the given tables (a null table is not collected).</summary>
        public vdTableDependeciesArgs(vdLayers layers, vdBlocks blocks, vdDimstyles dimstyles, vdLineTypes linetypes,
            vdTextstyles textstyles, vdImages images, vdHatchPatterns hatchpatterns, vdMultilineStyles multilinestyles, bool unused)
        {
            Layers = layers; Blocks = blocks; DimStyles = dimstyles; LineTypes = linetypes; TextStyles = textstyles;
            ImageDefs = images; HatchPatterns = hatchpatterns; MultilineStyles = multilinestyles;
        }

        public static TableTypes GetTableTypes(vdLayers layers, vdBlocks blocks, vdDimstyles dimstyles, vdLineTypes linetypes,
            vdTextstyles textstyles, vdImages images, vdHatchPatterns hatchpatterns, vdMultilineStyles multilinestyles = null)
        {
            TableTypes t = TableTypes.None;
            if (layers != null) t |= TableTypes.Layers;
            if (blocks != null) t |= TableTypes.Blocks;
            if (dimstyles != null) t |= TableTypes.DimStyles;
            if (linetypes != null) t |= TableTypes.LineTypes;
            if (textstyles != null) t |= TableTypes.TextStyles;
            if (images != null) t |= TableTypes.ImageDefs;
            if (hatchpatterns != null) t |= TableTypes.HatchPatterns;
            if (multilinestyles != null) t |= TableTypes.MultiLineStyles;
            return t;
        }
        public TableTypes GetTableTypes()
        {
            return GetTableTypes(Layers, Blocks, DimStyles, LineTypes, TextStyles, ImageDefs, HatchPatterns, MultilineStyles);
        }

        /// <summary>False when obj was already searched (so it is walked once).</summary>
        public bool AddSearchObject(vdBaseObject obj) { return obj != null && mSearched.Add(obj); }

        /// <summary>Adds a table object to its list, or notes that the searched object is referred to.</summary>
        public void AddItem(vdPrimary obj)
        {
            if (obj == null) return;
            if (mSearchObject != null) { if (obj == mSearchObject) IsObjectFound = true; return; }
            if (obj is vdLayer) { if (Layers != null) Layers.AddItem((vdLayer)obj); }
            else if (obj is vdBlock) { if (Blocks != null && !Blocks.FindItem((vdBlock)obj)) Blocks.AddItem((vdBlock)obj); }
            else if (obj is vdDimstyle) { if (DimStyles != null) DimStyles.AddItem((vdDimstyle)obj); }
            else if (obj is vdLineType) { if (LineTypes != null) LineTypes.AddItem((vdLineType)obj); }
            else if (obj is vdTextstyle) { if (TextStyles != null) TextStyles.AddItem((vdTextstyle)obj); }
            else if (obj is vdImageDef) { if (ImageDefs != null) ImageDefs.AddItem((vdImageDef)obj); }
            else if (obj is vdHatchPattern) { if (HatchPatterns != null) HatchPatterns.AddItem((vdHatchPattern)obj); }
            else if (obj is vdMultilineStyle) { if (MultilineStyles != null) MultilineStyles.AddItem((vdMultilineStyle)obj); }
        }

        public void Dispose() { mSearched.Clear(); }
    }
}
