// Stand-in: the core of the CAD component is not in the commit. The figures of a layout or a block,
// and the named selections of a document, kept in plain lists.
using System;
using System.Collections.Generic;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdCollections
{
    [Serializable]
    public partial class vdEntities : vdGenericCollection<vdFigure>
    {
        public vdEntities() { }
        /// <summary>The figures belong to what owns the list (a layout or a block).</summary>
        protected override vdBaseObject ItemOwner { get { return Owner; } }

        public override bool AddItem(vdFigure item)
        {
            if (!base.AddItem(item)) return false;
            if (Document != null && Owner != null) Document.RaiseOnAfterAddItem(item);
            return true;
        }
        /// <summary>Marks every figure deleted and empties the list.</summary>
        public void EraseAll()
        {
            foreach (vdFigure f in mItems) f.InternalDeleteNoCheck();
            RemoveAll();
        }
        public Box GetBoundingBox(bool visibleOnly, bool ignoreEmpty, bool fireMeterProgress) { return GetBoundingBox(visibleOnly, ignoreEmpty); }
        /// <summary>Draws the figures (the visible ones) on the render; the sections and lights are not applied by this stand-in.</summary>
        public static MiviTro.Render.vdRender.DrawStatus DrawScene(vdDocument document, vdSectionClips sections, vdLights lights, vdEntities entities, MiviTro.Render.vdRender render, bool fireMeterProgress)
        {
            foreach (vdFigure f in entities) if (f.IsVisible() && f.Draw(render) == MiviTro.Render.vdRender.DrawStatus.Break) return MiviTro.Render.vdRender.DrawStatus.Break;
            return MiviTro.Render.vdRender.DrawStatus.Successed;
        }
        public Box GetBoundingBox(bool visibleOnly, bool ignoreEmpty)
        {
            Box b = new Box();
            foreach (vdFigure f in mItems)
            {
                if (visibleOnly && !f.IsVisible()) continue;
                Box fb = f.BoundingBox;
                if (ignoreEmpty && fb.IsEmpty) continue;
                b.AddBox(fb);
            }
            return b;
        }
        public void UpdateBounds() { }
        public void Update() { foreach (vdFigure f in mItems) f.Update(); }
    }

    public delegate void AddItemEventHandler(object sender, object item, ref bool cancel);
    public delegate void AfterAddItemEventHandler(object sender, object item);
    public delegate void RemoveItemEventHandler(object sender, object item);
    public delegate void UserChangedEventHandler(object sender);

    /// <summary>The section planes a view is cut with; none are applied by this stand-in.</summary>
    public partial class vdSectionClips : vdGenericCollection<vdPrimary>
    {
        public bool IsSectionVisible(gPoint point) { return true; }
    }

    /// <summary>A list of figures picked by the user or the program.</summary>
    [Serializable]
    public partial class vdSelection : vdGenericCollection<vdFigure>, INamedObject
    {
        public enum AddItemCheck { Nochecking = 0, RemoveInVisibleEntities = 1 }
        public vdSelection() { }
        public vdSelection(string name) { Name = name; }
        public string Name { get; set; } = "";
        public event AddItemEventHandler OnAddItem;
        public event AfterAddItemEventHandler OnAfterAddItem;
        public event RemoveItemEventHandler OnRemoveItem;
        public event UserChangedEventHandler OnUserChanged;
        /// <summary>While set, the item events are not raised.</summary>
        public bool FreezeEvents { get; set; }
        /// <summary>Raises the item events even while frozen.</summary>
        public bool ForceFireFilterFigure { get; set; }
        /// <summary>Adds single figures even when they are in groups.</summary>
        public bool IgnoreGroups { get; set; }
        bool Fire { get { return !FreezeEvents || ForceFireFilterFigure; } }

        /// <summary>Adds the figure if the check lets it in; false when it was not added.</summary>
        public bool AddItem(vdFigure item, bool checkExist, AddItemCheck check) { return AddItem(item, checkExist, check, true); }
        public bool AddItem(vdFigure item, bool checkExist, AddItemCheck check, bool raiseEvents)
        {
            if (item == null) return false;
            if (check == AddItemCheck.RemoveInVisibleEntities && !item.IsVisible()) return false;
            if (checkExist && FindItem(item)) return false;
            bool cancel = false;
            if (raiseEvents && Fire && OnAddItem != null) OnAddItem(this, item, ref cancel);
            if (cancel) return false;
            mItems.Add(item);
            if (raiseEvents && Fire && OnAfterAddItem != null) OnAfterAddItem(this, item);
            return true;
        }
        public override bool RemoveItem(vdFigure item)
        {
            if (!base.RemoveItem(item)) return false;
            if (Fire && OnRemoveItem != null) OnRemoveItem(this, item);
            return true;
        }
        public override void RemoveAll()
        {
            if (Fire && OnRemoveItem != null) foreach (vdFigure f in ToArray()) OnRemoveItem(this, f);
            base.RemoveAll();
        }
        public void RaiseOnUserChanged() { if (OnUserChanged != null) OnUserChanged(this); }
        /// <summary>Asks the figures' views to paint again (with their grips).</summary>
        public void InvalidateWithGripSize() { foreach (vdFigure f in mItems) f.Invalidate(); }
        public void AddRange(IEnumerable<vdFigure> items, AddItemCheck check) { foreach (vdFigure f in items) AddItem(f, true, check); }
        /// <summary>Figures keep their owner: a selection only points at them.</summary>
        public override bool AddItem(vdFigure item)
        {
            if (item == null || mItems.Contains(item)) return false;
            mItems.Add(item);
            return true;
        }
        public override string ToString() { return Name; }
    }

    [Serializable]
    public partial class vdSelections : vdNamedTable<vdSelection>
    {
        public vdSelection Add(string name)
        {
            vdSelection s = FindName(name);
            if (s != null) return s;
            s = new vdSelection(name);
            s.SetUnRegisterDocument(Document);
            base.AddItem(s);
            return s;
        }
    }
}
