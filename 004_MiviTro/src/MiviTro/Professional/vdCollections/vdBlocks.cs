using System;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using MiviTro.Render;
using MiviTro.Professional.vdFigures;
using MiviTro.Serialize;
using MiviTro.Professional.ComponentModel;
using MiviTro.Professional.Exceptions;
using MiviTro.Professional.Utilities;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using System.Reflection;
using IO = System.IO;
using MiviTro.Generics;
using System.ComponentModel;
namespace MiviTro.Professional.vdCollections
{
	/// <summary>
	/// This class represent a collection of <c>vdBlocks</c>.
	/// </summary>
	[TypeConverter(typeof(MiviTro.Professional.ComponentModel.BlocksTypeConverter))]
	[Editor(typeof(MiviTro.Generics.vdCollectionDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[MiviTro.Serialize.GlobalizedCategory("Collections")]
	[ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
    ComDefaultInterface(typeof(IvdBlocks)),
	Guid("D0EF0308-41FC-488F-9DA7-B8806AE8C446")]
	public sealed class vdBlocks : vdBaseObject, IEnumerable, IvdObjectCollection, IvdObjectCollectionAddItem, IItemTypeCollection, IvdBlocks,IvdCollectionMove,IvdClearEraseItems
	{
        /// <summary>
        /// Instances of this collection hold only vdBlock items; collection editors and other
        /// generic callers read this to know which type to create.
        /// </summary>
        [Browsable(false)]
        public Type ItemType
		{
			get
			{
				return typeof(vdBlock);
			}
		}

		//dictionary index based on block's name.
		Dictionary<string, object> mdictionary = new Dictionary<string, object>(new vdStringEqualityComparer());
        //dictionary index based on block's handle.
        Dictionary<int, object> mdictionaryid = new Dictionary<int, object>();

		//dictionary index based on block's name.. end

		internal void DictRename(vdBlock obj, string oldname, string newName)
		{
			// The name dictionary uses a case-insensitive comparer, so the old entry is found even
			// if the casing differs; Add throws if another block already owns the new name.
			mdictionary.Remove(oldname);

			mdictionary.Add(newName, obj);
		}

		private void DictAdd(vdBlock obj)
		{
            // Both indexes must change together: FindName reads the name index and FindItem reads
            // the id index, so a block missing from either one is invisible to that lookup.
            mdictionary.Add(obj.Name, obj);
            mdictionaryid.Add(obj.Id, obj);
		}

		private void DictRemove(vdBlock obj)
		{
			mdictionary.Remove(obj.Name);
            mdictionaryid.Remove(obj.Id);
		}

		private void DictClear()
		{
			mdictionary.Clear();
            mdictionaryid.Clear();
		}

		//here we stored the objects to resolve tableidx
		vdArray<resolveproperty> resolvelist = new vdArray<resolveproperty>();
		//here we stored the objects to resolv tableidx.. end

        /// <summary>
        /// Method to resolve properties during deserialization. (For internal use only).
		/// </summary>
		/// <param name="_ObjectOfProperty"></param>
		/// <param name="_PropertyName"></param>
		/// <param name="_TableName"></param>
		public void AddResolveProperty(object _ObjectOfProperty, string _PropertyName, string _TableName)
		{
			resolvelist.AddItem(new resolveproperty(_ObjectOfProperty, _PropertyName, _TableName));
		}

        /// <summary>
        /// Method to resolve properties during deserialization. (For internal use only).
        /// </summary>
		public void ResolveProperties()
		{
			// Each deferred property gets the block named by its table name, created through Add
			// when no such block exists yet.
			foreach (resolveproperty res in resolvelist)
			{
				PropertyInfo pinfo = res.ObjectOfProperty.GetType().GetProperty(res.PropertyName);
				if (pinfo == null)
					continue;

				string TableName = res.TableName;
				// An invalid stored name is replaced by a fresh unique name, so the property still
				// ends up pointing at an empty block instead of failing.
				if (!InvalidTableNameException.IsTableNameValid(TableName))
					TableName = getUniqueTableName("VdrawFix_");

				try
				{
					// A setter that rejects the value is only reported to the console; the
					// remaining entries are still resolved.
					pinfo.SetValue(res.ObjectOfProperty, Add(TableName), null);
				}
				catch
				{
					Console.WriteLine("Wrong resolving property");
				}

			}
			// The list is emptied after one pass, so calling this again only resolves entries
			// added since then.
			resolvelist.RemoveAll();
		}

		//here we stored the objects to resolv tableidx.. end


        /// <summary>
        /// Return a not used name that start with the given string.
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public string getUniqueTableName(string prefix)
        {
            // The GUID suffix makes a clash very unlikely, so the loop normally stops with counter
            // 1, giving a name like prefix + "1_" + guid.
            string strAppendix = System.Guid.NewGuid().ToString();
            int counter = 0;
            string str;
            do
            {
                counter++;
                str = prefix + counter.ToString() + "_" + strAppendix;
            } while (this.FindName(str) != null);

            return str;
        }

		/// <summary>
		/// Returns not deleted items that are visible on forms, sorted.
		/// </summary>
		/// <returns></returns>
		public Array GetNotDeletedItemsAndVisibleOnForms()
		{
			int count=0;
			foreach (vdBlock obj in this)
			{
				if ((!obj.Deleted)&&(obj.VisibleOnForms))
					count ++;
			}

			// Two passes size the array exactly: the first counts the matches and the second fills
			// them.
			Array retarray=Array.CreateInstance(typeof(vdBlock), count);
			count=0;
			foreach (vdBlock obj in this)
			{
				if ((!obj.Deleted)&&(obj.VisibleOnForms))
				{
					retarray.SetValue(obj, count);
					count++;
				}
			}

			// Array.Sort needs vdBlock to be comparable and throws at run time if it is not.
			Array.Sort(retarray);
			return retarray;
		}
		/// <summary>
        /// Returns only the vdBlocks that are not deleted
		/// </summary>
		/// <returns></returns>
		public Array GetNotDeletedItems()
		{
			int count=0;
			foreach (vdBlock obj in this)
			{
				if (obj.Deleted==false)
					count ++;
			}

			Array retarray=Array.CreateInstance(typeof(vdBlock), count);
			count=0;
			foreach (vdBlock obj in this)
			{
				if (obj.Deleted==false)
				{
					retarray.SetValue(obj, count);
					count++;
				}
			}

			return retarray;
		}

		vdBlock mVDDIM_DEFAULT;
		/// <summary>
		/// Block name "VDDIM_DEFAULT". This block is a <c>vdPolyhatch</c> entity
		/// replace block if this block is used in <c>vdDimension</c>.
		/// </summary>
		public vdBlock VDDIM_DEFAULT
		{
			get
			{
                EnsureDefault(ref mVDDIM_DEFAULT, "VDDIM_DEFAULT");
				return mVDDIM_DEFAULT;
			}
		}

        vdBlock mVDDIM_NONE;
        /// <summary>
        /// Block name "VDDIM_NONE". This block is a blank block. Used for arrow "NONE" in selected dimstyles.
        /// </summary>
        public vdBlock VDDIM_NONE
        {
            get
            {
                EnsureDefault(ref mVDDIM_NONE, "VDDIM_NONE");
                return mVDDIM_NONE;
            }
        }


		/// <summary>
        /// Check if the entity exists in the cached internal default table. To find out an item may belong to default table but it does not belong to cached table, 
		/// use IsDefaultTable property.
		/// </summary>
        /// <param name="obj">vdPrimary to check it.</param>
        /// <returns>True if it is one of the cached default blocks</returns>
		public bool IsDefault(vdPrimary obj)
		{
			// Reference comparison against the cached fields only; a block with a default name
			// that is not cached here returns false.
			if ((object)obj == (object)mVDDIM_DEFAULT)
                return true;
            if ((object)obj == (object)mVDDIM_NONE)
                return true;
			return false;

		}


		private void EnsureDefault(ref vdBlock item, string name)
		{
			// Order of checks: a cached item already owned here, then one found by id, then a
			// lookup by name, and only after that a new block. This keeps one block per default
			// name.
			if ((item != null) && ((object)item.Owner == (object)this))
			{
				if (item.Deleted)
					item.Deleted = false;

                return;
			}

            if ((item != null) && (FindItem(item)))
            {
                if (item.Deleted)
                    item.Deleted = false;
                return;
            }

            vdBlock temp = FindName(name);
            if (temp != null)
            {
                item = temp;

                // A VDDIM_DEFAULT block that is found by name, for example one loaded from a file,
                // has its figures marked ExcludeFromList, the same as the hatch created below.
                if (string.Compare(name, "VDDIM_DEFAULT", true)==0)
                {
                    foreach (vdFigure fig in item.Entities)
                    {
                        fig.Draw3DFlag = Draw3DFlagEnum.ExcludeFromList;
                    }
                }
            }
            else
            {
                item = new vdBlock();
                item.SetUnRegisterDocument(this.Document);
                item.setDocumentDefaults();
                item.Name = name;

                if (string.Compare(name, "VDDIM_DEFAULT", true) == 0)
                {
                    // A solid arrowhead with its tip at the origin and pointing along +X: a unit
                    // length back to x = -1 and a width of 0.333 (±0.1665).
                    vdPolyhatch hlp = vdPolyhatch.CreateHatchedPolyline(
                                new Vertexes()
                                    {
                                        new Vertex(0.00, 0.00, 0.00),
                                        new Vertex(-1.00, -0.1665, 0),
                                        new Vertex(-1.00, 0.1665, 0),
                                        new Vertex(0.00, 0.00, 0.00)});

                    
                    hlp.SetUnRegisterDocument(this.Document);
                    hlp.setDocumentDefaults();
                    // Colour, width and lineweight come from the block, so the arrow takes the
                    // look of the dimension that inserts it.
                    hlp.PenColor.ByBlock = true;
                    hlp.PenWidth = 0;
                    hlp.LineWeight = VdConstLineWeight.LW_BYBLOCK;
                    hlp.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
                    hlp.HatchProperties.FillColor.ByBlock = true;
                    hlp.Draw3DFlag = Draw3DFlagEnum.ExcludeFromList;

                    item.Entities.AddItem(hlp);
                }

                this.AddItem(item);
            }

			// Runs on the found-by-name and the new-block paths as well, so a default block that
			// had been erased comes back.
			if (item.Deleted)
				item.Deleted = false;

		}

        /// <summary>
		/// Returns a string direct.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			int count=0;
			foreach (vdBlock obj in this)
			{
				if ((obj.VisibleOnForms)&&(!obj.Deleted))
					count ++;
			}

			return count.ToString() + " Items";
		}
		
		/// <summary>
		/// do not use it.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			// A collection that still has an owner keeps its items; only one without an owner
			// clears them.
			if (Owner != null)
				return;

			// RemoveAll also clears the cached default blocks, so EnsureDefaults creates or looks
			// them up again later.
			this.RemoveAll();
		}
	

		internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
		{
			base.SetDocument (document, isDocumentUnregister);
			int count=this.Count;
			for (int i=0;i<count;i++)
				this[i].SetDocument(document, isDocumentUnregister);

			return true;
		}


		vdArray<vdBlock> mList=new vdArray<vdBlock>();
        /// <summary>
        /// Constructor 
        /// </summary>
       	public vdBlocks()
		{
		}

        /// <summary>
        /// Delete all unused blocks.
        /// </summary>
        /// <returns></returns>
        public int Purge()
        {
            int counter=0;
            // The document fills args.Blocks with the blocks that nothing references; each one is
            // deleted without the usual checks.
            vdTableDependeciesArgs args = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.Blocks);
            Document.GetUnUsedTables(args);
            foreach (vdBlock item in args.Blocks)
            {
                ((vdPrimary)item).InternalDeleteNoCheck();
                counter++;
            }

            // The dependency args are disposed only after the loop, so the enumerated Blocks list
            // stays valid while it is walked.
            args.Dispose();
            return counter;
        }
        /// <summary>
        /// Initialize defaults. It is called from the vdDocument. (For internal use only).
		/// </summary>
		/// <param name="document"></param>
		public void InitDefaults(vdDocument document)
		{
            // The document has to be set before the defaults are created, because EnsureDefault
            // passes this.Document to the new blocks; properties are resolved last so that the
            // default blocks already exist.
            SetDocument(document, false);
            EnsureDefaults();
            ResolveProperties();
		}

        /// <summary>
        /// Ensure that the default blocks exists in the table.
        /// </summary>
        public void EnsureDefaults()
        {
            EnsureDefault(ref mVDDIM_DEFAULT, "VDDIM_DEFAULT");
            EnsureDefault(ref mVDDIM_NONE, "VDDIM_NONE");
        }

        /// <summary>
        /// Returns an interface to control the iteration position through the table.
        /// </summary>
        public IListPosition ListPosition
        {
            get
            {
                return mList;
            }
        }
        /// <summary>
        /// Standard IEnumerable retriever 
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return mList.GetEnumerator();
        }

        /// <summary>
        /// Standard collection indexer
        /// </summary>
        public vdBlock this[int index]
        {
            get
            {
                return mList[index];
            }
        }

        /// <summary>
        /// Returns the last item
        /// </summary>
		[Browsable(false)]
        public vdBlock Last
        {
            get
            {
                if (Count == 0)
                    return null;
                else
                    return this[Count - 1];
            }
        }

        /// <summary>
        /// Returns number of items
        /// </summary>
        public int Count
        {
            get
            {
                return mList.Count;
            }
        }

		/// <summary>
		/// (For internal use only).
		/// Set the owner of this class.
		/// </summary>
		public override void InternalSetOwner(vdBaseObject owner)
		{
			base.InternalSetOwner(owner);

			// When the owner is removed, the items are released too; otherwise this collection
			// becomes their owner.
			vdBaseObject parent=(owner == null)? null : this;
			foreach (vdBaseObject item in this)
			{
				item.InternalSetOwner(parent);
			}
		}

		/// <summary>
        /// Checks if item exists in the vdBlocks collection
        /// </summary>
        /// <param name="item"><c>vdBlock</c> to search for the item.</param>
        /// <returns></returns>
        public bool FindItem(vdBlock item)
        {
            if (item == null)
                return false;

            // The lookup is by Id, not by reference, so a different object with the same Id counts
            // as present.
            return mdictionaryid.ContainsKey(item.Id);
        }

		private bool InternalAddItem(vdBlock value, bool checkExist)
		{
			if (value == null)
				return false;

			// Blocks owned by a dimension are private to it and are never added to the table.
			if (value.Owner is vdDimension)
				return false;

			if (checkExist)
				if (FindItem(value))
				{
					DublicateItemInCollection.Execute(value, Document);
					return false;
				}

			// A handler of the document's add event can cancel the add; it is only asked when the
			// collection is registered with the document.
			if ((Document != null) && IsDocumentRegister && !Document.RaiseOnAddItem(value))
				return false;

            DictAdd(value);
			return mList.AddItem(value);
		}

		bool IsDocumentDefaultTable
		{
			get
			{
				return Document != null && (object)this == (object)Document.Blocks;
			}
		}

        /// <summary>
        /// Appends an item to the end of the collection
        /// </summary>
        /// <param name="value"></param>
        public void AddItem(vdBlock value)
        {
            AddItem(value, true);
        }
		/// <summary>
		/// Appends an item to the end of the collection
		/// </summary>
		/// <param name="value"></param>
		/// <param name="RemoveExistingItemsIfExist">if block already exists then remove existing items
		/// if this attribute true.</param>
		public void AddItem(vdBlock value, bool RemoveExistingItemsIfExist)
		{
			if (value == null)
				return;

			// Names are unique without regard to case. For a name that already exists, this call
			// never adds value; at most the existing block takes its entities and handle.
			vdBlock dup = FindName(value.Name);
			if (dup != null)
			{
				// Merging happens only in the document's own block table and only when value is a
				// different object with matching properties; otherwise the existing block is just
				// undeleted.
				if (IsDocumentDefaultTable && (object)dup != (object)value)
				{
					if (!dup.MatchPropertiesWithoutEntities(value, Document))
						return;
					if (dup.IsXref == false)
					{
						if (RemoveExistingItemsIfExist)
							dup.Entities.RemoveAll();

						foreach (vdFigure item in value.Entities)
						{
                            // Each figure is detached from value before it is added to dup, so its
                            // new owner is dup.
                            item.InternalSetOwner(null);
							dup.Entities.AddItem(item);
						}
					}

					dup.SetNewHandle(value);
				}
				if (dup.Deleted)
					dup.Deleted = false;

				return;
			}

			if (!InternalAddItem(value, true))
				return;

			if (Owner != null)
				value.InternalSetOwner(this);

			value.SetDocument(Document, !(IsDocumentRegister));

			// The undo history records "Deleted" as true, so undoing the add marks the block
			// deleted again.
			if (Document != null)
				value.AddHistoryEx("Deleted", true);

			if ((Document != null) && IsDocumentRegister)
				Document.RaiseOnAfterAddItem(value);
		}

		/// <summary>
		/// Appends an item to the end of the collection.
		/// implementation of <c>IvdObjectCollectionAddItem</c>, for internal use only.
		/// </summary>
		/// <param name="item"></param>
		public void Add(object item)
		{
			AddItem(item as vdBlock);
		}


		/// <summary>
		/// Clears the collection
		/// </summary>
		public void RemoveAll()
		{
			if (mList == null)
				return;


			foreach (vdBlock item in this)
			{
				// Only items owned by this collection are detached and get a zero handle; items
				// owned elsewhere keep their owner.
				if ((object)item.Owner == (object)this)
				{
					item.InternalSetOwner(null);
                    item.Handle.InternalSetValue(0);
				}
			}

			DictClear();
			mList.RemoveAll();

			mVDDIM_DEFAULT = null;
            mVDDIM_NONE = null;
		}

		/// <summary>
        /// Remove an item from the collection
		/// </summary>
        /// <param name="Object"><c>vdBlock</c> to remove</param>
        /// <returns>true if the item removed</returns>
        public bool RemoveItem(vdBlock Object)
		{
            if (!FindItem(Object))
                return false;

			DictRemove(Object);
			bool ret = mList.RemoveItem(Object);

			// The owner is cleared only after the item has actually been taken out of the list.
			if (ret&&((object)Object.Owner == (object)this))
                Object.InternalSetOwner(null);

			return ret;
		}

		/// <summary>
		/// Removes the object at the specified index 
		/// </summary>
		/// <param name="Index">index</param>
		public void RemoveAt(int Index)
		{
            if (!mList.IsValidRemoveIndex(Index))
                throw new System.ArgumentOutOfRangeException("vdArray:((index < 0) || (index >= this._size))");

			vdBlock obj = this[Index];
			DictRemove(obj);

			if ((object)obj.Owner == (object)this)
				obj.InternalSetOwner(null);

			mList.RemoveAt(Index);
		}

		/// <summary>
		/// Inserts the specified object at the specified index
		/// </summary>
		/// <param name="Index">index</param>
		/// <param name="Object">vdBlock</param>
		public void InsertAt(int Index, vdBlock Object)
		{
            if (!mList.IsValidInsertIndex(Index))
                throw new System.ArgumentOutOfRangeException("vdArray:((index < 0) || (index > this._size))");

			// If an item with the same id is already present, the call does nothing. Unlike
			// AddItem, this path checks neither the name nor the add event.
			if (FindItem(Object))
				return;

			DictAdd(Object);
			mList.InsertAt(Index, Object);
			if (Owner != null)
				Object.InternalSetOwner(this);

			Object.SetDocument(Document, !(IsDocumentRegister));

		}

		bool IvdCollectionMove.Move(int from, int to)
		{
			if (!mList.IsValidIndex(from))
				return false;

			if (!mList.IsValidIndex(to))
				return false;

			// No undo history is recorded here; ObjectPosition calls this to replay an order
			// change that was already stored.
			vdBlock item = this[from];
			mList.RemoveAt(from);
			mList.InsertAt(to, item);

			return true;
		}

		/// <summary>
		/// Shift to front or back the specified object
		/// </summary>
		/// <param name="Object"><c>vdBlock</c></param>
		/// <param name="ToBack"><c>bool</c> if true then bring object from back
		/// else from front</param>
		public void ChangeOrder(vdBlock Object, bool ToBack)
		{
			// The position is stored before the list changes so the old index can still be read.
			// Sending to the back records index 0, bringing to the front records Count-1.
			ObjectPosition.AddObjectPositionHistory(Object, ToBack ? 0 : this.Count - 1, this);

			mList.ChangeOrder(Object, ToBack);
		}

        /// <summary>
        /// For internal use only.
        /// </summary>
		public void MakeIndexDictionary()
		{
			mList.MakeIndexDictionary();
		}

        /// <summary>
        /// For internal use only.
        /// </summary>
		public void ClearIndexDictionary()
		{
			mList.ClearIndexDictionary();
		}

		/// <summary>
        /// For internal use only.
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <returns></returns>
        public bool swap(vdBlock Object1, vdBlock Object2)
		{
			return mList.Swap(Object1, Object2);
		}


		/// <summary>
		/// Add copy of the specified vdBlock object
		/// </summary>
		/// <param name="obj"><c>vdBlock</c> object</param>
		/// <returns>the existing block if one with the same name exists.</returns>
		public vdBlock InsertCopyOf(vdBlock obj)
		{
			if (obj == null)
				return null;

			vdBlock item = FindName(obj.Name);
			// If a block with that name already exists, it is returned unchanged and obj's
			// properties are not copied.
			if ((object)item == (object)obj)
				return item;

			if (item != null)
				return item;

			item = this.Add(obj.Name);
            item.MatchProperties(obj, Document);
			
            return item;
		}

		/// <summary>
        /// Create a new block with the specified name and add it to the collection if no block with the same name exist. Otherwise return the existing block.
		/// </summary>
		/// <param name="Name">The block name.</param>
		/// <returns></returns>
		public vdBlock Add(string Name)
		{
			vdBlock obj = FindName(Name);
			if (obj != null)
				return obj;

			obj = new vdBlock();
			obj.Name = Name;
			this.AddItem(obj);

			return obj;
		}


		/// <summary>
        /// Find <c>vdBlock</c> with the specified name.
		/// </summary>
		/// <param name="Name">Block name to find.</param>
		/// <returns><c>vdBlock</c>, null if not exists</returns>
		public vdBlock FindName(string Name)
		{
			if (Name==null)
				return null;
            
            // Lookup ignores case, so "Door" and "DOOR" find the same block.
            if (mdictionary.ContainsKey(Name))
                return mdictionary[Name] as vdBlock;

            return null;
		}

		/// <summary>
		/// Add document from file and default name block the block file name.
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="redefine"></param>
        /// <returns></returns>
		public vdBlock AddFromFile(string FileName, bool redefine)
		{

            string BlockName = vdGlobals.GetFileNameWithoutExtension(FileName);
			vdBlock obj = FindName(BlockName);
			// A deleted block with the file's name is always redefined, so it gets fresh contents
			// rather than being returned empty.
			if ((obj != null) && (obj.Deleted))
				redefine = true;
			
			if ((obj != null) && (redefine == false))
				return obj;

            string SupportPathBefore = Document.SupportPath;
            // The file's folder is added to the support path only while it is being opened, so
            // files it references can be found; the old path is restored afterwards.
            Document.SupportPath += ";" + vdGlobals.GetDirectoryName(FileName);
			vdDocument doc = new vdDocument(true);
            doc.Openflags |= Document.TopMostDocumet.Openflags;
			doc.InternalSetOwner(Document);
            doc.SetDocument(Document, false);
			// Open runs outside the try block, so an exception it throws skips the path restore
			// and the disposal below.
			bool ret = doc.Open(FileName);
			try
			{
				if (ret)
				{
					obj = AddFromDocument(BlockName, doc, redefine);
				}
			}
            catch (System.Exception exept)
            {
                Document.RaiseGenericError("AddFromFile", exept.Message);
            }

            Document.SupportPath = SupportPathBefore;
			doc.InternalSetOwner(null);
			doc.Dispose();

			return obj;
		}

		/// <summary>
		/// Add a block from a document.
		/// </summary>
		/// <param name="BlockName"></param>
		/// <param name="document"></param>
		/// <param name="redefine"></param>
		/// <returns></returns>
		public vdBlock AddFromDocument(string BlockName, vdDocument document, bool redefine)
		{
			// The source drawing must not contain a block with the same name, or the new block
			// would end up referring to itself.
			if (document.Blocks.FindName(BlockName) != null)
				throw new vdGeneralException("BlockName reference it self");

			vdBlock obj = FindName(BlockName);
            if ((obj != null) && (obj.Deleted))
                redefine = true;

			if ((obj != null) && (redefine == false))
				return obj;

			//new blocks may have other references to layers, Linetypes etc. 
			//Merge them with this document.
			Document.UndoHistory.StoreUndoGroup(true);
			Document.MergeTables(document, false, false);

			//get unused tables from the block document, to resolve the references.
			vdTableDependeciesArgs unusedargs = new vdTableDependeciesArgs(null, vdTableDependeciesArgs.TableTypes.All);

			foreach (vdLayer hlp in unusedargs.Layers)
			{
				vdLayer item = Document.Layers.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.Layers.AddItem(hlp.Clone(Document) as vdLayer);
			}

			// An existing block of the same name is undeleted, and it is overwritten only when
			// redefine is set.
			foreach (vdBlock hlp in unusedargs.Blocks)
			{
				vdBlock item = Document.Blocks.FindName(hlp.Name);
				if (item != null)
				{
					item.Deleted = false;

					if (redefine)
						item.MatchProperties(hlp, Document);
				}
				else
					Document.Blocks.AddItem(hlp.Clone(Document) as vdBlock);
			}

			foreach (vdTextstyle hlp in unusedargs.TextStyles)
			{
				vdTextstyle item = Document.TextStyles.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.TextStyles.AddItem(hlp.Clone(Document) as vdTextstyle);
			}

			foreach (vdDimstyle hlp in unusedargs.DimStyles)
			{
				vdDimstyle item = Document.DimStyles.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.DimStyles.AddItem(hlp.Clone(Document) as vdDimstyle);
			}

			foreach (vdLineType hlp in unusedargs.LineTypes)
			{
				vdLineType item = Document.LineTypes.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.LineTypes.AddItem(hlp.Clone(Document) as vdLineType);
			}

			foreach (vdHatchPattern hlp in unusedargs.HatchPatterns)
			{
				vdHatchPattern item = Document.HatchPatterns.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.HatchPatterns.AddItem(hlp.Clone(Document) as vdHatchPattern);
			}

			foreach (vdImageDef hlp in unusedargs.ImageDefs)
			{
                vdImageDef item = Document.Images.FindName(hlp.Name);
				if (item != null)
					item.Deleted = false;
				else
					Document.Images.AddItem(hlp.Clone(Document) as vdImageDef);
			}
			//get unused tables from the block document, to resolve the references. end

            //add proxyclasses that has been added from the block's document
            foreach (vdProxyClass proxy in document.ProxyClasses)
            {
                if (Document.ProxyClasses.FindName(proxy.CommonName) == null)
                    Document.ProxyClasses.AddItem((vdProxyClass)proxy.Clone());
            }

			if (obj == null)
			{
				obj = this.Add(BlockName);
			}

			//if this is an xref do not store anything.
			if (!obj.IsXref)
			{
				obj.InsUnits = document.InsUnits;
                //return back the entities in the opened document and change its reference points according to the block's own basepoint.
                vdEntities entities = new vdEntities();
                // The figures are copied into a separate list, so the source document can be
                // disposed afterwards; items that are already copied as references are skipped.
                ResolveReferenceObjects ret = new ResolveReferenceObjects(entities, document.Model.Entities, 0);
				foreach (vdFigure item in document.Model.Entities)
				{
					if (ret.GetNewAddedOfItem(item) == null)
						ret.AddReference(item, false, false);
				}

                //translate the blocks entities to the document's base
				Matrix Cs = new Matrix();
				// Step 1 moves the source base point to the origin. Step 2 scales by the ratio of
				// units; for example, a file in mm placed in a drawing in m would give a scale of
				// 0.001, assuming getInsUnitScale returns that factor.
				Cs.TranslateMatrix(new gPoint() - document.BasePoint);

				double scale = Document.getInsUnitScale(document.InsUnits);

				Cs.ScaleMatrix(scale, scale, scale);

				foreach (vdFigure item in entities)
				{
					item.Transformby(Cs);
				}

                //set entities to block
				obj.Origin = new gPoint();
				obj.Entities.EraseAll();
				foreach (vdFigure item in entities)
					obj.Entities.AddItem(item);
			}

			Document.UndoHistory.StoreUndoGroup(false);
            unusedargs.Dispose();
			return obj;
		}


        public vdBlock AddFromStream(string BlockName, IO.MemoryStream stream)
        {
            return AddFromStream(BlockName, stream, false);
        }

        public vdBlock AddFromStream(string BlockName, IO.MemoryStream stream,bool iscompressed)
        {
            if (Document == null)
                return null;

            // A new handle is added to the name, so each stream import gets a distinct block name.
            // The original name is therefore never redefined.
            string tmpName = BlockName + Document.CreateNewHandle().ToString();

            if (stream == null)
                return null;

            vdDocument doc = new vdDocument(true);
            doc.Openflags |= Document.TopMostDocumet.Openflags;

            // The load's progress events are forwarded to this document while it runs and are
            // unhooked afterwards, so the temporary document holds no reference back.
            doc.OnProgress += new ProgressEventHandler(doc_OnProgress);
            doc.OnProgressStart += new ProgressStartEventHandler(doc_OnProgressStart);
            doc.OnProgressStop += new ProgressStopEventHandler(doc_OnProgressStop);
            bool ret = doc.LoadFromMemory(stream, iscompressed);
            doc.OnProgress -= new ProgressEventHandler(doc_OnProgress);
            doc.OnProgressStart -= new ProgressStartEventHandler(doc_OnProgressStart);
            doc.OnProgressStop -= new ProgressStopEventHandler(doc_OnProgressStop);
            
            if (!ret)
            {
                doc.Dispose();
                return null;
            }

            vdBlock block = Document.Blocks.AddFromDocument(tmpName, doc, true);

            doc.Dispose();

            if (block == null)
                return null;

            return block;
        }

        void doc_OnProgress(object sender, long percent, string jobDescription)
        {
            Document.RaiseProgress(percent, jobDescription);
        }

        void doc_OnProgressStop(object sender, string jobDescription)
        {
            Document.RaiseProgressStop(jobDescription);
        }

        void doc_OnProgressStart(object sender, string jobDescription, long meterLimit)
        {
            Document.RaiseProgressStart(jobDescription, meterLimit);
        }

		/// <summary>
		/// (For internal use only).
		/// Serializes This class to the serializer.
		/// </summary>
		public override void Serialize(Serializer serializer)
		{
			base.Serialize (serializer);

            int count = 0;
            foreach (vdBlock item in this)
            {
                if (!item.Deleted)
                    count ++;
            }
            // The count written here matches the items written below: only blocks that are not
            // deleted are saved.
            serializer.Serialize(count, "_Count");
            foreach (vdBlock item in this)
            {
                if (!item.Deleted)
                serializer.Serialize(item, "_Item");
            }

		}

		/// <summary>
		/// true if the DeSerialize method handle the field.
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize (deserializer, fieldname, value))
				return true;

			if (fieldname == "_Item")
				if (value != null)
				{
					// Loaded items go through AddItem, so a duplicate name merges into the
					// existing block instead of adding a second entry.
					AddItem((vdBlock)value);
					return true;
				}

			return mList.DeSerialize (deserializer, fieldname, value);
		}

        public bool RemoveItem(object item)
        {
            return this.RemoveItem(item as vdBlock);
        }

        public void AddItem(object value)
        {
            this.AddItem(value as vdBlock);
        }

        public bool FindItem(object item)
        {
            return this.FindItem(item as vdBlock);
        }

        object IvdObjectCollection.Item(int Index)
        {
            return this[Index];
        }

        public int GetObjectRealPosition(object item)
        {
            return mList.GetObjectRealPosition(item as vdBlock);
        }

        public void InsertAt(int index, object item)
        {
            this.InsertAt(index, item as vdBlock);
        }

        internal void Disconect()
        {
            InternalSetOwner(null);
            this.Dispose();
        }

		void IvdClearEraseItems.ClearEraseItems()
        {
            // Deleted items are detached and dropped. The rest are added again in their old order,
            // without duplicate checks or add events.
            vdArray<vdBlock> notmoveditems=new vdArray<vdBlock>();
            foreach (vdBlock item in this)
            {
                if (item.Deleted)
                {
                    if ( (object)item.Owner == (object)this )
                        item.InternalSetOwner(null);
                    continue;
                }

                notmoveditems.AddItem(item);
            }

            this.DictClear();
            mList.RemoveAll();
            foreach (vdBlock item in notmoveditems)
            {
                DictAdd(item);
                mList.AddItem(item);
            }
        }
    }
}
