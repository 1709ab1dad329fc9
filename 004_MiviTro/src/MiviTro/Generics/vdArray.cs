using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using MiviTro.Serialize;
using MiviTro.Generics;
using System.Drawing;
using System.Resources;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace MiviTro.Generics
{
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "BaseObject_Generics")]
    public abstract class BaseObject : MiviTro.Serialize.BaseObject
    {

    }
        [EditorAttribute(typeof(vdCollectionDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class vdArray<T> : BaseObject, System.Collections.IEnumerable, MiviTro.Serialize.IVDSerialise, IListPosition, IvdArray
    {
        T[] _items;
        int _size;
        private int pos;
        private const int _defaultCapacity = 8;
        object mMatchToItem;
        const int maxMemorySize = 2146435071;

        public T[] ArrayItems { get { return _items; } }

        int MaxItems
        {
            get
            {
                try
                {
                    if (typeof(T).IsEnum)
                        return 2146435071 / 4;
                    if (typeof(T).IsValueType)
                        return maxMemorySize / Marshal.SizeOf(typeof(T));
                }
                catch
                {
                }
                return maxMemorySize / IntPtr.Size;
            }
        }
        public vdArray(T[] items)
        {
            if (items == null)
            {
                _items = new T[_defaultCapacity];
                return;
            }
            _items = items;
            _size = items.Length;
        }


        /// <summary>
        /// vdArray Default Ctor
        /// </summary>
        public vdArray()
            : this(_defaultCapacity)
        {
        }
        public vdArray(int capacity)
        {
            if (capacity < 0)
            {
                throw new ArgumentOutOfRangeException( "capacity  vdArray:capacity < 0");
            }
            _items = new T[capacity];
            _size = 0;
        }

        int Capacity
        {
            set
            {
                if (value != _items.Length)
                {
                    if (value < _size)
                    {
                        throw new ArgumentOutOfRangeException("vdArray:value < _size");
                    }
                    if (value > 0)
                    {
                        T[] destinationArray = new T[value];
                        if (_size > 0)
                        {
                            Array.Copy(_items, 0, destinationArray, 0, _size);
                            Array.Clear(_items, 0, _size);
                        }
                        _items = destinationArray;
                    }
                    else
                    {
                        _items = new T[_defaultCapacity];
                    }
                }
            }
            get
            {
                return _items.Length;
            }
        }
        /// <summary>
        /// It is called to ensure that  the array has at least specified number of items .(if not it expands). 
        /// The internal array has greater lenght than Count . so the vdArray may contain "garbage" as well as "true" data .
        /// See also Count
        /// </summary>
        /// <param name="min"> specified number of items</param>
        public void EnsureCapacity(int min)
        {
            int maxItems = MaxItems;
            min = Math.Max(Math.Min(min, maxItems), _defaultCapacity);
            if (this._items.Length < min)
            {
                int num = (this._items.Length == 0) ? _defaultCapacity : (this._items.Length * 2);
                if ((num < 0) || (num > maxItems))
                {
                    num = maxItems;
                }
                if (num < min)
                {
                    num = min;
                }
                this.Capacity = num;
            }
        }

        /// <summary>
        /// Count  the number of the valid items with respect to EnsureCapacity ( this is the actual items number)
        /// use this property instead of Lenght when Iterating the array. Use Lenght only for the memory size that the 
        /// vdArray occupies
        /// </summary>
        public virtual int Count { get { return _size; } }

        /// <summary>
        /// resize the array in the given size and based to the initialize value if the is true initialize
        /// items in the given value
        /// </summary>
        /// <param name="size">new size</param>
        /// <param name="initialize">if true initializes the array </param>
        /// <param name="defaultValue">the value of the objects in the array if initialize is true</param>
        public void Resize(int size, bool initialize, T defaultValue)
        {
            int oldSize = _size;
            EnsureCapacity(size);
            _size = size;
            if (initialize)
            {
                for (int i = oldSize; i < _size; i++)
                {
                    _items[i] = defaultValue;
                }
            }
        }

        public void Resize(int size, bool initialize)
        {
            Resize(size, initialize, default(T));
        }

        public object Start()
        {
            if (Count == 0) return null;
            pos = 0;
            return this[pos];
        }
        public object Last()
        {
            if (Count == 0) return null;
            pos = Count - 1;
            return this[pos];
        }

        public object Next()
        {
            if ((pos + 1) >= Count)
                return null;
            pos++;
            return this[pos];
        }
        public object Previous()
        {
            if ((pos - 1) < 0)
                return null;
            pos--;
            return this[pos];
        }



        public bool SetPosition(object entity)
        {
            int i = 0;
            foreach (object ent in this)
            {
                if (ent == entity)
                {
                    pos = i;
                    return true;
                }
                i++;
            }
            pos = 0;
            return false;
        }

        public object Current
        {
            get
            {
                return this[pos];
            }
        }
        public int CurrentIndex
        {
            get { return pos; }
        }

        public void SetCurrentIndex(int index)
        {
            pos = index;
        }

        /// <summary>
        /// removes all the items in a vdArray instance. The instance will be in the same condition as it was during construction
        /// </summary>
        public virtual void RemoveAll()
        {
            Array.Clear(_items, 0, _size);
            ClearIndexDictionary();
            _items = new T[_defaultCapacity];
            _size = 0;
        }

        public virtual void Reverse()
        {
            Reverse(0, Count);
        }

        private void Reverse(int index, int count)
        {
            if (index < 0 || count < 0)
            {
                throw new ArgumentOutOfRangeException( " vdArray:(index < 0 || count < 0)");
            }
            if (this._size - index < count)
            {
                throw new ArgumentException( "vdArray:(_size - index < count)");
            }
            Array.Reverse(_items, index, count);
        }
        /// <summary>
        /// removes the last item in the vdArray finction. does not return the item. the _item[Count] is assigneed to 
        /// the default(T) where T is the object class that the array consist and it is equal to 0 or null.
        /// </summary>
        public void RemoveLast()
        {
            if (_size <= 0)
                return;
            _items[--_size] = default(T);
        }

        /// <summary>
        /// (vdArray) returns the last item
        /// </summary>
        /// <returns>last item</returns>
        public T last()
        {
            if (Count == 0) return default(T);
            return this[Count - 1];
        }
        /// <summary>
        /// Returns the one item before the last.
        /// </summary>
        /// <returns>The one item before the last.</returns>
        public T BeforeLast()
        {
            if (Count < 2) return default(T);
            return this[Count - 2];
        }


        /// <summary>
        /// Checks if  a given index is valid in this array
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>bool</returns>
        public bool IsValidIndex(int index)
        {
            return (index >= 0 && index < this._size);
        }

        public bool IsValidInsertIndex(int index)
        {
            return (index >= 0 && (index <= _size));
        }

        public bool IsValidRemoveIndex(int index)
        {
            return IsValidIndex(index);
        }

        /// <summary>
        /// deletes the item in the specified position 
        /// </summary>
        /// <param name="index">index [0,Count-1]</param>
        public virtual void RemoveAt(int index)
        {
            if (!IsValidRemoveIndex(index))
            {
                throw new ArgumentOutOfRangeException("vdArray:((index < 0) || (index >= this._size))");
            }
            _size--;
            if (index < _size)
            {
                Array.Copy(_items, index + 1, _items, index, _size - index);
            }
            _items[_size] = default(T);
        }
        /// <summary>
        /// Insert an item at specified position with respect to the valid insert indexes.
        /// </summary>
        /// <param name="index">insert index</param>
        /// <param name="Object">item</param>
        public void InsertAt(int index, T Object)
        {
            if (index == Count)
            {
                AddItem(Object);
                return;
            }
            if (!IsValidInsertIndex(index))
            {
                throw new ArgumentOutOfRangeException("vdCollection:((index < 0) || (index >= this._size))");
            }
            EnsureCapacity(_size + 1);
            Array.Copy(_items, index, _items, index + 1, _size - index);
            _size++;
            _items[index] = Object;
        }
        /// <summary>
        /// removes an item from the collection.  returns true if item is removed
        /// </summary>
        /// <param name="Object">the item</param>
        /// <returns>true if item exists else false</returns>
        public bool RemoveItem(T Object)
        {

            int i = GetObjectRealPosition(Object);
            if (i == -1)
                return false;
            RemoveAt(i);
            return true;
        }

        private bool MatchObject(T obj)
        {
            return ((object)obj == mMatchToItem);
        }
        private bool MatchObjectValueType(T obj)
        {
            return obj.Equals(mMatchToItem);
        }

        public int GetObjectRealPosition(T Object)
        {
            if (Object == null)
            {
                return -1;
            }
            if (mSwapDictionary != null)
            {
                if (mSwapDictionary.ContainsKey(Object))
                {
                    return mSwapDictionary[Object];
                }
                else
                {
                    return -1;
                }
            }

            mMatchToItem = Object;
            int index = -1;

            if (typeof(T).IsValueType)
            {
                index = Array.FindIndex<T>(_items, 0, Count, this.MatchObjectValueType);
            }
            else
            {
                index = Array.FindIndex<T>(_items, 0, Count, this.MatchObject);
            }

            mMatchToItem = null;
            return index;
        }

        System.Collections.Generic.Dictionary<T, int> mSwapDictionary = null;

        public void MakeIndexDictionary()
        {
            mSwapDictionary = new System.Collections.Generic.Dictionary<T, int>();
            int i = 0;
            foreach (T item in this)
            {
                if (item != null && !mSwapDictionary.ContainsKey(item))
                    mSwapDictionary.Add(item, i);
                i += 1;
            }
        }

        public void ClearIndexDictionary()
        {
            mSwapDictionary = null;
        }

        /// <summary>
        /// Permutes the 2 object entity in the array. The items must be in the array
        /// </summary>
        /// <param name="Object1">the first item</param>
        /// <param name="Object2">the second item</param>
        /// <returns>true if successful and false otherwise</returns>
        public bool Swap(T Object1, T Object2)
        {
            if (Object1 == null || Object2 == null)
            {
                return false;
            }
            if ((object)Object1 == (object)Object2)
            {
                return true;
            }
            int i1 = -1; int i2 = -1;
            i1 = GetObjectRealPosition(Object1);
            if (i1 < 0)
            {
                return false;
            }
            i2 = GetObjectRealPosition(Object2);
            if (i2 < 0)
            {
                return false;
            }
            this[i1] = Object2;
            this[i2] = Object1;
            if (mSwapDictionary != null)
            {
                if (mSwapDictionary.ContainsKey(Object1))
                {
                    mSwapDictionary.Remove(Object1);
                    mSwapDictionary.Add(Object1, i2);
                }
                if (mSwapDictionary.ContainsKey(Object2))
                {
                    mSwapDictionary.Remove(Object2);
                    mSwapDictionary.Add(Object2, i1);
                }
            }
            return true;
        }

        /// <summary>
        /// Changes the item order in the collection from back or front. (bring to front or bring to back)
        /// </summary>
        /// <param name="Object">the object to change the order</param>
        /// <param name="ToBack">true if to back else means to front</param>
        public void ChangeOrder(T Object, bool ToBack)
        {
            if (_size <= 1) return;
            if (!RemoveItem(Object))
                return;
            _size++;
            EnsureCapacity(_size);
            if (ToBack)
            {
                Array.Copy(_items, 0, _items, 1, _size - 1);
                _items[0] = Object;
            }
            else
                _items[_size - 1] = Object;
        }
        /// <summary>
        /// adds all the items from the given collection to 'this' collection
        /// </summary>
        /// <param name="c">the given collection</param>
        public virtual void AddRange(vdArray<T> c)
        {
            InsertRange(_size, c);
        }


        /// <summary>
        /// Inserts all the items from the given collection to 'this' collection in the specified index
        /// </summary>
        /// <param name="index">index of insert</param>
        /// <param name="c">the given collection</param>
        public void InsertRange(int index, vdArray<T> c)
        {
            int count = c.Count;
            if (count <= 0) return;
            EnsureCapacity(_size + count);
            if (index < _size)
            {
                Array.Copy(_items, index, _items, index + count, _size - index);
            }
            c.CopyTo(_items, index);
            _size += count;
        }
        /// <summary>
        /// removes nitems starting from the index lines. nothing happends if the startindex is not valid
        /// </summary>
        /// <param name="startindex"> the start index of the lines to be removed</param>
        /// <param name="nitems">the number of lines to be removed</param>
        /// <returns>true if Ok</returns>
        public bool RemoveRange(int startindex, int nitems)
        {
            if (!IsValidRemoveIndex(startindex))
            {
                return false;
            }
            nitems = Math.Min(nitems, Count - startindex);
            if (nitems <= 0)
            {
                return false;
            }
            try
            {
                Array.Copy(_items, startindex + nitems, _items, startindex, _size - startindex - nitems);
                for (int i = 0; i < nitems; i++)
                {
                    _items[_size - 1 - i] = default(T);
                }
                _size -= nitems;
            }
            catch
            {
                return false;
            }
            return true;
        }
        public virtual T this[int index]
        {
            get
            {
                if (!IsValidIndex(index))
                {
                    throw new ArgumentOutOfRangeException("vdArray:(index < 0 || index >= _size)");
                }
                return _items[index];
            }
            set
            {
                if (!IsValidIndex(index))
                {
                    throw new ArgumentOutOfRangeException("vdArray:(index < 0 || index >= _size)");
                }
                _items[index] = value;
            }
        }

        /// <summary>
        /// Method of adding an item in the array. Returns true if the addition was successful else returns false.
        /// </summary>
        public virtual bool AddItem(T value)
        {
            if (_size == _items.Length) EnsureCapacity(_size + 1);
            if (_size == _items.Length) return false;
            _items[_size] = value;
            _size++;
            return true;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// struct that implements ienumerator class in order to enumerate array. Use this to enumerate the array:
        /// for(int i=0;i<vdArray.Count;i++)
        /// or 
        /// foreach(object o in vdArray).
        /// with the last option will call the GetEnumerator.MoveNext().
        /// </summary>
        internal struct Enumerator : System.Collections.IEnumerator
        {
            vdArray<T> list;
            T[] items;
            int index;
            int endIndex;

            internal Enumerator(vdArray<T> list)
            {
                this.list = list;
                items = list._items;
                this.index = -1;
                endIndex = list._size - 1;
            }

            public bool MoveNext()
            {
                if (index == endIndex) return false;
                index++;
                return true;
            }

            void System.Collections.IEnumerator.Reset()
            {
                index = -1;
            }


            public T Current
            {
                get
                {
                    return items[index];
                }
            }
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return items[index];
                }
            }
        }

        public override string ToString()
        {
            return (Count.ToString() + " Items");
        }

        public void CopyFrom(object _array)
        {
            if (_array == null) return;
            if (!(_array is System.Array))
            {
                throw new Exception("Incorect aguments in CopyFrom method");
            }
            RemoveAll();
            System.Array array = (System.Array)_array;
            EnsureCapacity(_size + array.Length);
            array.CopyTo(_items, 0);
            _size = array.Length;
        }

        private void CopyTo(Array array, int index)
        {
            Array.Copy(_items, 0, array, index, Count);
        }

        public virtual void Serialize(MiviTro.Serialize.Serializer serializer)
        {
            serializer.Serialize(Count, "_Count");
            foreach (object ent in this)
                serializer.Serialize(ent, "_Item");
        }

        public virtual bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            if (fieldname == "_Count")
            {
                this.Capacity = Math.Max(this.Capacity, (int)value);
            }
            else if (fieldname == "_Item" && value != null)
            {
                if (deserializer.RecoverMode && typeof(T) != value.GetType())
                {
                    return true;
                }

                AddItem((T)value);
            }
            else return false;
            return true;
        }

        public void Sort()
        {
            Array.Sort(_items, 0, Count);
        }
        public void Sort(System.Collections.Generic.IComparer<T> comparer)
        {
            Array.Sort(_items, 0, Count, comparer);
        }

        public void SortByKeys(Array keys)
        {
            Array.Sort(keys, _items, 0, Count, (System.Collections.IComparer)null);
        }


        void SimpleSort()
        {
            for (int i = 0; i < Count; i++)
            {
                for (int j = i + 1; j < Count; j++)
                {
                    if (System.Collections.Comparer.Default.Compare(this[i], this[j]) > 0)
                    {
                        T item = this[i];
                        this[i] = this[j];
                        this[j] = item;
                    }
                }
            }
        }

    }
}
