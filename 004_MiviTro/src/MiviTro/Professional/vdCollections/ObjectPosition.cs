using MiviTro.Serialize;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.UndoRedo;
using MiviTro.Generics;


namespace MiviTro.Professional.vdCollections
{
    /// <summary>
    /// This class represent the position of a <see cref="vdBaseObject"/>. Use this class to keep history of the <see cref="IvdObjectCollection"/> position changes.
    /// </summary>
    class ObjectPosition : MiviTro.Serialize.BaseObject, IInvalidate
    {
        object mitem;
        int mpos;
        IvdObjectCollection mcollection;

        /// <summary>
        /// Static method to add the position of a <c>vdBaseObject</c> in <see cref="vdUndoHistory"/>.
        /// </summary>
        /// <param name="item">Instance of an item that is held by the <see cref="IvdObjectCollection"/></param>
        /// <param name="newpos">The new value of the items position.</param>
        /// <param name="collection">The <i>IvdObjectCollection</i> that holds the item.</param>
        public static void AddObjectPositionHistory(object item, int newpos, IvdObjectCollection collection)
        {
            if (collection == null)
                return;

            vdBaseObject obj = item as vdBaseObject;
            if (obj == null)
                return;

            vdDocument doc = obj.Document;
            if (doc == null)
                return;

            if (doc == null || !obj.IsDocumentRegister)
                return;

            // Position -1 means the item is not in this collection, so nothing is recorded.
            int oldpos = collection.GetObjectRealPosition(item);
            if (oldpos == -1)
                //item was not found in that collection
                return;

            if (oldpos == newpos)
                return;

            ObjectPosition dimPosition = new ObjectPosition(item, newpos, collection);
            // The undo history restores by assigning oldpos to Position, which moves the item back
            // from mpos.
            doc.UndoHistory.Store(dimPosition, "Position", oldpos);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="newpos"></param>
        /// <param name="collection"></param>
        ObjectPosition(object item, int newpos, IvdObjectCollection collection)
        {
            mitem = item;
            mpos = newpos;
            mcollection = collection;
        }

        /// <summary>
        /// The position in the collection.
        /// </summary>
        public int Position
        {
            get
            {
                return mpos;
            }
            set
            {
                if (mcollection == null || mitem == null)
                    return;
                // Move is preferred here because it keeps the array's capacity; the fallback
                // removes the item and inserts it again.
                if (mcollection is IvdCollectionMove)
                    ((IvdCollectionMove)mcollection).Move(mpos, value); //we use move in order to maintain the array capacity
                else
                {
                    mcollection.RemoveAt(mpos);
                    mcollection.InsertAt(value, mitem);
                }

                // mpos always follows the item's current index, so undo and redo can keep moving
                // it back and forth.
                mpos = value;

            }
        }

        #region IInvalidate Members

        /// <summary>
        /// Invalidates the object. Frees resources. This method is used when the object item belongs to the table freeobjects. 
        /// </summary>
        public void Invalidate()
        {
            if (mitem is IInvalidate)
                ((IInvalidate)mitem).Invalidate();
        }

        #endregion
    }
}
