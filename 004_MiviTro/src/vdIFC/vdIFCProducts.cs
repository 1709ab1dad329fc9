/*
 * A product collection keeps its items in an array and, beside it, a dictionary keyed by each
 * product's Id that answers membership tests and blocks duplicates. Add, InsertAt and the rebuild
 * in ClearEraseItems check that dictionary before inserting into the array and then record the Id,
 * while removal paths delete the Id and clear the item's owner if it still points here.
 * Serialization writes only items not marked deleted, preceded by their count, and deserialization
 * records Ids as items arrive. ClearEraseItems drops deleted items and rebuilds both stores from
 * the survivors.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using vdNetTypeLib;
using System.ComponentModel;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Generics;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using System.Windows.Forms;
using MiviTro.Professional.Printing;
using MiviTro.Platform;


namespace vdIFC
{
    #region Collections - vdNOwnerCollection

    /// <summary>
	/// <para>Represents an IfcProducts entity</para>
	/// </summary>
    [Guid("8A89B3AC-A637-46D6-A823-4DE462B6726A")]
    [ComDefaultInterface(typeof(IvdIFCProducts))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [TypeConverter()]
    [Editor(typeof(MiviTro.Generics.vdCollectionDialogEditorNOSorted), typeof(System.Drawing.Design.UITypeEditor))]
    public sealed class vdIFCProducts : vdIFCBaseObject, IIFCDocument, MiviTro.Serialize.IvdProxySerializer, MiviTro.Serialize.IVDSerialise,
        System.Collections.IEnumerable, IvdObjectCollection, IvdObjectCollectionAddItem, MiviTro.Generics.IItemTypeCollection, IvdClearEraseItems, IClonable, System.ICloneable, IvdIFCBaseObject, IvdIFCProducts
    {
         /// <summary>
         /// Maps product Id to item; FindItem relies on it alone, so it must be kept in step with
         /// mitems.
         /// </summary>
         Dictionary<int, object> mdictionary = new Dictionary<int, object>();
        public override void Serialize(MiviTro.Serialize.Serializer serializer)
        {
            base.Serialize(serializer);
            // Deleted items are skipped both when counting and when writing, so "_Count" matches
            // the number of "_Item" entries. For example, five items with two deleted write a
            // count of 3 followed by three items; a null slot is counted and written.
            int cnt = 0;
            for (int i = 0; i < Count; ++i)
            {
                IvdDeleted deletedObj = (IvdDeleted)mitems[i];
                if (deletedObj == null || !deletedObj.Deleted)
                    ++cnt;
            }
            serializer.Serialize(cnt, "_Count");
            for (int i = 0; i < Count; ++i)
            {
                IvdDeleted deletedObj = (IvdDeleted)mitems[i];
                if (deletedObj != null && deletedObj.Deleted)
                    continue;
                serializer.Serialize(this[i], "_Item");
            }
        }

        public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            // When the array accepts an item, its Id is recorded so later adds treat it as a
            // duplicate; a later item with the same Id overwrites the earlier dictionary entry.
            if (mitems.DeSerialize(deserializer, fieldname, value))
            {
                vdIFCProduct itm = value as vdIFCProduct;
                if (itm != null)
                    mdictionary[itm.Id] = itm;
                return true;
            }
            return false;
        }

        #region IClonable Members
        public override object Clone()
        {
            vdIFCProducts res = new vdIFCProducts();
            res.mitems = new vdArray<vdIFCProduct>();
            
            foreach (vdIFCProduct obj in this.mitems)
            {
                // Each product is cloned against the current Document and appended directly;
                // non-null clones are recorded by Id, and no owner is set on them here.
                vdIFCProduct cl = obj.Clone(Document) as vdIFCProduct;
                res.mitems.AddItem(cl);
                if (cl != null)
                    res.mdictionary[cl.Id] = cl;
            }
            return res;
        }

        #endregion

        internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
        {
            if (!base.SetIFCDocument(ifcdocument))
                return false;

            foreach (vdIFCProduct obj in this)
                if (obj != null)
                    obj.SetIFCDocument(ifcdocument);

            return true;
        }

        #region IvdObjectCollection Members
        internal vdArray<vdFigure> GetArrayItems()
        {

            // Builds a new array of the non-null products, typed as figures.
            vdArray<vdFigure> res = new vdArray<vdFigure>();
            for (int i = 0; i < Count; i++)
            {
                vdIFCProduct fig = this[i];
                if (fig == null)
                    continue;
                res.AddItem(fig);
            }
            return res;

        }
        #endregion

        #region IVDisposable Members

        public override void Dispose()
        {
            base.Dispose();
            this.InternalSetOwner(null);
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0} items", this.Count);
        }


        vdArray<vdIFCProduct> mitems = new vdArray<vdIFCProduct>();
        public vdIFCProducts() { }


        /// <summary>
        /// Returns vdIFCProduct object by passing an index.
        /// </summary>
        public vdIFCProduct this[int index] { get { return mitems[index]; } }

        /// <summary>
        /// Gets the total items in this collection.
        /// </summary>
        public int Count { get { return this.mitems.Count; } }

        internal bool PureAdd(vdIFCProduct obj)
        {
            // Rejects null and known Ids but does not record the Id; callers add it to the
            // dictionary after success, which lets ClearEraseItems re-add items without touching
            // ownership or history.
            if (obj == null)
                return false;
            if (mdictionary.ContainsKey(obj.Id))
                return false;
            return mitems.AddItem(obj);
        }
        /// <summary>
        /// <para>Adds vdIFCProduct object at the end of this collection.</para>
        /// <para>Returns false if the item is null or already in this collection.</para>
        /// </summary>
        /// <param name="obj">vdIFCProduct item</param>
        public bool Add(vdIFCProduct obj)
        {
            
            if (PureAdd(obj))
            {
                 // PureAdd has just confirmed the Id is absent, so Dictionary.Add cannot hit a
                 // duplicate key here.
                 mdictionary.Add(obj.Id, obj);
                obj.InternalSetOwner(this);
                // A history entry for "Deleted" is recorded with the value true after the owner is
                // set.
                obj.AddHistoryEx("Deleted", true);
                return true;
            }
            return false;
        }




		
		protected override void OnOwnerChanged()
		{
			base.OnOwnerChanged();
		}

        public override void InternalSetOwner(MiviTro.Professional.vdObjects.vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // Non-null items are pointed at this collection, or at null when the collection is
            // being detached.
            vdBaseObject obj = owner == null ? null : this;
            for (int i = 0; i < this.Count; ++i)
            {
                vdIFCProduct item = this[i];
                if (item == null)
                    continue;
                item.InternalSetOwner(obj);
            }
            // After clearing ownership in the loop above, detaching removes every item. The Id
            // dictionary is cleared with it.
            if (owner == null)
            {
                foreach (vdIFCProduct item in this.mitems)
                {
                    if (item == null)
                        continue;
                    item.InternalSetOwner(null);
                }
                mdictionary.Clear();
                mitems.RemoveAll();
            }
        }

        protected override void OnDocumentSelected(MiviTro.Professional.vdObjects.vdDocument document)
        {
            base.OnDocumentSelected(document);
            for (int i = 0; i < Count; i++)
            {
                // Null slots are skipped; each product follows the selected document and is
                // registered only when the collection is registered.
                vdIFCProduct item = this[i];
                if (item == null) continue;
                item.SetUnRegisterDocument(document);
                if (IsDocumentRegister) item.Register();

            }
        }
        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mitems.GetEnumerator();
        }

        #endregion


        #region IItemType Members

        Type IItemTypeCollection.ItemType
        {
            get { return typeof(vdIFCProduct); }
        }
        #endregion

        #region IvdObjectCollection Members

        bool IvdObjectCollection.RemoveItem(object item)
        {
            // The Id is removed from the dictionary before the array removal; the owner is cleared
            // only when the array removal succeeded and the item still names this collection as
            // owner.
            vdIFCProduct itm = item as vdIFCProduct;
            if (itm == null)
                return false;
            if (!((IvdObjectCollection)this).FindItem(itm))
                return false;
            this.mdictionary.Remove(itm.Id);
            bool res = this.mitems.RemoveItem(itm);
            if (res && object.ReferenceEquals(itm.Owner, this))
                itm.InternalSetOwner(null);
            return res;
        }

        bool IvdObjectCollection.FindItem(object item)
        {
            // Membership is decided by Id only, so a different object carrying a known Id counts
            // as present.
            vdIFCProduct itm = item as vdIFCProduct;
            if (itm == null)
                return false;
            return mdictionary.ContainsKey(itm.Id);
        }

        /// <summary>
        /// Remove all items from this collection.
        /// </summary>
        public void RemoveAll()
        {
            // Only items still owned here are detached and have their handle value set to 0; items
            // owned elsewhere keep both, though every item is removed from both stores.
            foreach(vdIFCProduct obj in this)
                if (obj != null && object.ReferenceEquals(obj.Owner, this))
                {
                    obj.InternalSetOwner(null);
                    obj.Handle.InternalSetValue(0);
                }
            this.mdictionary.Clear();
            mitems.RemoveAll();
        }

        object IvdObjectCollection.Item(int Index)
        {
            return this[Index];
        }

        int IvdObjectCollection.GetObjectRealPosition(object item)
        {
            return mitems.GetObjectRealPosition(item as vdIFCProduct);
        }

        void IvdObjectCollection.InsertAt(int Index, object item)
        {
            vdIFCProduct itm = item as vdIFCProduct;
            if (itm == null)
                return;
            // The index is checked before the duplicate test, so a bad index throws even for a
            // duplicate, while a duplicate at a valid index is ignored; the owner is set only when
            // this collection itself has an owner.
            if (!mitems.IsValidInsertIndex(Index))
                throw new ArgumentOutOfRangeException("vdArray:((index < 0) || (index > this._size))");
            if (((IvdObjectCollection)this).FindItem(itm))
                return;
            this.mdictionary.Add(itm.Id, itm);
            mitems.InsertAt(Index, itm);
            if (this.Owner != null)
                itm.InternalSetOwner(this);
        }

        void IvdObjectCollection.RemoveAt(int Index)
        {
            // A bad index throws; a null slot at a valid index returns without being removed from
            // the array.
            if (!mitems.IsValidRemoveIndex(Index))
                throw new ArgumentOutOfRangeException("vdArray:((index < 0) || (index >= this._size))");
            vdIFCProduct itm = this[Index];
            if (itm == null)
                return;
            this.mdictionary.Remove(itm.Id);
            if (object.ReferenceEquals(itm.Owner, this))
                itm.InternalSetOwner(null);
            mitems.RemoveAt(Index);
        }

        void IvdObjectCollection.MakeIndexDictionary()
        {
            // This index dictionary belongs to the array and is separate from the Id dictionary.
            mitems.MakeIndexDictionary();
        }

        void IvdObjectCollection.ClearIndexDictionary()
        {
            mitems.ClearIndexDictionary();
        }
        #endregion

        #region IvdObjectCollectionAddItem Members

        void IvdObjectCollectionAddItem.Add(object value)
        {
            // Values that are not products become null through the cast, which Add rejects.
            this.Add(value as vdIFCProduct);
        }
        #endregion


        #region IvdClearEraseItems Members

        void IvdClearEraseItems.ClearEraseItems()
        {
            // Surviving items are collected first and added back through PureAdd, rebuilding the
            // dictionary without setting the owner again or recording history.
            vdArray<vdIFCProduct> tmparr = new vdArray<vdIFCProduct>();
            for (int i = 0; i < Count; i++)
            {
                vdIFCProduct obj = this[i];
                if (obj == null)
                    continue;
                // Deleted items are dropped and released if owned here; null slots are dropped
                // too, since they are neither kept nor re-added.
                if (obj.Deleted)
                {
                    if (object.ReferenceEquals(obj.Owner, this))
                        obj.InternalSetOwner(null);
                }
                else
                    tmparr.AddItem(obj);
            }
            mdictionary.Clear();
            mitems.RemoveAll();
            foreach (vdIFCProduct obj in tmparr)
                if (PureAdd(obj))
                    mdictionary.Add(obj.Id, obj);
        }

        #endregion

    }


	#endregion
}
