// Stand-in: the core of the CAD component is not in the commit. The COM faces of its collections,
// a string list, and the copying of figures with the references between them.
using System;
using System.Collections.Generic;
using MiviTro.Generics;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdCollections
{
    /// <summary>A collection whose items can be reached and moved by position.</summary>
    public interface IvdObjectCollection
    {
        object Item(int index);
        int GetObjectRealPosition(object item);
        void RemoveAt(int index);
        void InsertAt(int index, object item);
        bool RemoveItem(object item);
        bool FindItem(object item);
        void MakeIndexDictionary();
        void ClearIndexDictionary();
    }
    /// <summary>A collection that takes an item of any type (it keeps those of its own).</summary>
    public interface IvdObjectCollectionAddItem { void Add(object item); }
    public interface IvdBlocks { }
    public interface IvdCollectionMove { bool Move(int from, int to); }
    public interface IvdClearEraseItems { void ClearEraseItems(); }

    [Serializable]
    public partial class StringArray : vdArray<string> { }

    /// <summary>
    /// Copies figures into a target list (into the target's document), remembering which copy
    /// stands for which original.
    /// </summary>
    public partial class ResolveReferenceObjects
    {
        readonly vdEntities mTarget;
        readonly Dictionary<vdFigure, vdFigure> mCopies = new Dictionary<vdFigure, vdFigure>();
        public ResolveReferenceObjects(vdEntities target, IEnumerable<vdFigure> source, int flags) { mTarget = target; }
        /// <summary>The copy already made of item, or null.</summary>
        public vdFigure GetNewAddedOfItem(vdFigure item)
        {
            vdFigure c;
            return item != null && mCopies.TryGetValue(item, out c) ? c : null;
        }
        /// <summary>The copy of item (made now when not yet made).</summary>
        public vdFigure AddReference(vdFigure item) { return GetNewAddedOfItem(item) ?? AddReference(item, false, false); }
        /// <summary>Copies item into the target (with the target's document) and returns the copy.</summary>
        public vdFigure AddReference(vdFigure item, bool keepHandle, bool keepOwner)
        {
            if (item == null) return null;
            vdFigure c = item.Clone(mTarget.Document) as vdFigure;
            if (c == null) return null;
            mTarget.AddItem(c);
            mCopies[item] = c;
            return c;
        }
    }
}

namespace MiviTro.Generics
{
    public interface IItemTypeCollection { Type ItemType { get; } }
}

namespace MiviTro.Professional.ComponentModel
{
    using System.ComponentModel;
    /// <summary>Shows the block table as its count.</summary>
    public partial class BlocksTypeConverter : ExpandableObjectConverter { }
}

namespace MiviTro.Professional.Components
{
    /// <summary>The filters of the component's open and save dialogs (DXF only in this stand-in).</summary>
    public static partial class vdOpenSaveDialog
    {
        public static string GetOpenDialogFilter() { return "DXF files (*.dxf)|*.dxf"; }
        public static string GetSaveDialogFilter() { return "DXF files (*.dxf)|*.dxf"; }
    }
}

namespace MiviTro.Professional.Utilities
{
    /// <summary>A progress meter a long loop reports to.</summary>
    public partial class ProgressMeter
    {
        public string JobDescription { get; set; } = "";
        public void stop() { }
    }
}
