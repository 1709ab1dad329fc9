// Stand-in: the core of the CAD component is not in the commit. The plain list that its collections
// keep their objects in; items that are document objects get the collection's document and owner.
using System;
using System.Collections;
using System.Collections.Generic;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdCollections
{
    [Serializable]
    public partial class vdGenericCollection<T> : vdBaseObject, IEnumerable<T> where T : class
    {
        protected readonly List<T> mItems = new List<T>();

        public int Count { get { return mItems.Count; } }
        public virtual T this[int index] { get { return mItems[index]; } set { mItems[index] = value; Attach(value); } }
        public T Last { get { return mItems.Count == 0 ? null : mItems[mItems.Count - 1]; } }

        /// <summary>Adds the item once; false when it is null or already in.</summary>
        public virtual bool AddItem(T item)
        {
            if (item == null || mItems.Contains(item)) return false;
            mItems.Add(item);
            Attach(item);
            return true;
        }
        public void InsertAt(int index, T item) { mItems.Insert(index, item); Attach(item); }
        public virtual bool RemoveItem(T item) { return mItems.Remove(item); }
        public void RemoveAt(int index) { mItems.RemoveAt(index); }
        public virtual void RemoveAll() { mItems.Clear(); }
        public bool FindItem(T item) { return mItems.Contains(item); }
        public int GetObjectRealPosition(T item) { return mItems.IndexOf(item); }
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) AddItem(i); }
        public T[] ToArray() { return mItems.ToArray(); }

        /// <summary>Gives a document object the collection's document and owner.</summary>
        protected void Attach(T item)
        {
            vdBaseObject o = item as vdBaseObject;
            if (o == null) return;
            // Only a collection that belongs to something passes on its owner and document, so a
            // free list (a selection, a search result) leaves its items where they are.
            if (Owner == null) return;
            o.InternalSetOwner(ItemOwner);
            o.SetDocument(Document, !IsDocumentRegister);
        }
        /// <summary>The owner the items get: the collection itself for tables.</summary>
        protected virtual vdBaseObject ItemOwner { get { return this; } }

        public override void InternalSetOwner(vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            if (owner == null) return;
            foreach (T i in mItems) { vdBaseObject o = i as vdBaseObject; if (o != null) o.InternalSetOwner(ItemOwner); }
        }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            foreach (T i in mItems) { vdBaseObject o = i as vdBaseObject; if (o != null) o.SetDocument(document, isDocumentUnregister); }
            return true;
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            base.GetTableDependecies(args);
            foreach (T i in mItems)
            {
                if (args.IsObjectFound) return;
                vdBaseObject o = i as vdBaseObject;
                if (o != null) o.GetTableDependecies(args);
            }
        }

        public IEnumerator<T> GetEnumerator() { return mItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return mItems.GetEnumerator(); }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            foreach (T i in mItems) serializer.Serialize(i, "_Item");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname != "_Item") return false;
            AddItem((T)value);
            return true;
        }
        public override string ToString() { return Count + " Items"; }
    }

    /// <summary>An object known by a name in its table.</summary>
    public interface INamedObject
    {
        string Name { get; set; }
    }

    /// <summary>A table whose items can be renamed (false when the name is taken by another item).</summary>
    public interface IvdNamedTable<T> { bool Rename(T obj, string newName); }

    /// <summary>A collection whose items are found by name (ignoring case).</summary>
    [Serializable]
    public partial class vdNamedTable<T> : vdGenericCollection<T>, IvdNamedTable<T> where T : class, INamedObject
    {
        public bool Add(T item) { return AddItem(item); }
        /// <summary>A new item of the name, added; null when the name is taken.</summary>
        public T Add(string name)
        {
            if (FindName(name) != null) return null;
            T t = (T)System.Activator.CreateInstance(typeof(T), true);
            t.Name = name;
            return AddItem(t) ? t : null;
        }
        public void Clear() { RemoveAll(); }
        public bool Rename(T obj, string newName)
        {
            T other = FindName(newName);
            return other == null || other == obj;
        }
        public T FindName(string name)
        {
            if (name == null) return null;
            foreach (T i in mItems) if (string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return null;
        }
        /// <summary>prefix followed by the first number that makes a name not yet in the table.</summary>
        public string getUniqueTableName(string prefix)
        {
            for (int i = 1; ; i++) if (FindName(prefix + i) == null) return prefix + i;
        }
    }
}
