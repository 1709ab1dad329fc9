/*
 * Three IFC model classes form an ownership tree: a building holds a storeys collection, and the
 * storeys and sites collections each wrap a named table of their items. Ownership flows down
 * through InternalSetOwner, which each container passes to its children, and detaching a
 * collection with a null owner also empties it and drops its active item. SetIFCDocument and
 * OnDocumentSelected pass the IFC document and the selected drawing document down the same tree.
 * Serialization writes the base fields first and then the contained items, and the building
 * answers bounding box, update, transform and entity queries by visiting its storeys in order.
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
    #region Collections - vdOwnerCollection
	/// <summary>
	/// <para>Represents an IfcBuildingStoreys entity</para>
	/// </summary>
    [Guid("81B1D82A-46CD-499D-AD68-5576102623B1")]
    [ComDefaultInterface(typeof(IvdIFCBuildingStoreys))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [TypeConverter(typeof(CollectionTypeConverter))]
	public sealed class vdIFCBuildingStoreys: vdIFCBaseObject, IIFCDocument, MiviTro.Serialize.IvdProxySerializer, MiviTro.Serialize.IVDSerialise, IvdNamedTable<vdIFCBuildingStorey>, System.Collections.IEnumerable, IClonable, System.ICloneable, IvdIFCBaseObject, IvdIFCBuildingStoreys
	{
		/// <summary>
		/// Gets or sets the <see cref="vdIFCBuildingStorey"/> to the owner collection.
		/// </summary>
		public vdIFCBuildingStorey Active
		{
			// Repairs the active storey on each read: when none is set or it now belongs to
			// another owner, the last item becomes active. An empty collection first gets a new
			// default storey, so reading Active on an empty collection adds one item. For example,
			// with three storeys and a stale mActive, the storey at index 2 is chosen.
			get
			{
				if (mActive == null || !object.ReferenceEquals(mActive.Owner, this))
				{
					if (this.Count == 0)
						Add(new vdIFCBuildingStorey());
					mActive = this[this.Count - 1];
				}
				// The Deleted flag is cleared on every read, so a storey that was marked deleted
				// while still active is revived just by reading Active.
				mActive.Deleted = false;
				return mActive;
			}
			set
			{
				// Null, items owned by another object and deleted items are ignored without an
				// exception, and the current active storey is left as it was.
				if (value == null)
					return;
				if (!ReferenceEquals(value.Owner, this))
					return;
				if (value.Deleted)
					return;
				mActive = value;
			}
		}
		/// <summary>
		/// Cached active storey; it may be null or stale, which the getter detects by comparing its
		/// Owner with this collection.
		/// </summary>
		private vdIFCBuildingStorey mActive = null;

		public override void Serialize(MiviTro.Serialize.Serializer serializer)
		{
			base.Serialize(serializer);
			// The active storey is not written, and DeSerialize never sets mActive, so after
			// loading the Active getter falls back to the last storey.
			mitems.Serialize(serializer);
		}

		public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
		{
			// Each field is offered first to the base object and then to the table; the first to
			// accept it ends the search, and false tells the caller that neither recognised the
			// field.
			if (base.DeSerialize(deserializer, fieldname, value))
				return true;
			if (mitems.DeSerialize(deserializer, fieldname, value))
				return true;
			return false;
		}

		#region IClonable Members

		public override object Clone()
		{
			// The copy gets a fresh table filled with a clone of each storey, added directly to
			// the table rather than through Add, so InternalSetOwner is not called on the clones
			// here and no active storey is carried over.
			vdIFCBuildingStoreys res = new vdIFCBuildingStoreys();
			res.mitems = new vdNamedTable<vdIFCBuildingStorey>();
			foreach (vdIFCBuildingStorey obj in this.mitems)
				res.mitems.Add(obj.Clone() as vdIFCBuildingStorey);
			return res;
		}

		#endregion

		internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
		{
			// When the base refuses the document, the storeys are left untouched and false is
			// returned; otherwise each storey receives the same document.
			if (!base.SetIFCDocument(ifcdocument))
				return false;

			foreach (vdIFCBuildingStorey obj in this)
				obj.SetIFCDocument(ifcdocument);

			return true;
		}

		public override string ToString()
		{
			return string.Format("{0} items", this.Count);
		}

		#region IVDisposable Members

		public override void Dispose()
		{
			base.Dispose();
			// Detaching after the base dispose runs InternalSetOwner(null), which clears every
			// storey's owner and empties the table.
			this.InternalSetOwner(null);
		}

		#endregion

		/// <summary>
		/// Backing store for the storeys; Add, FindName, Rename, the indexer and enumeration all go
		/// through it.
		/// </summary>
		vdNamedTable<vdIFCBuildingStorey> mitems = new vdNamedTable<vdIFCBuildingStorey>();
		public vdIFCBuildingStoreys() { }

		/// <summary>
		/// Returns vdIFCBuildingStorey object by passing an index.
		/// </summary>
		public vdIFCBuildingStorey this[int index] { get { return mitems[index]; } }

		/// <summary>
		/// Gets the total items in this collection.
		/// </summary>
		public int Count { get { return this.mitems.Count; } }

		/// <summary>
		/// <para>Adds vdIFCBuildingStorey object at the end of this collection.</para>
		/// <para>Returns false if there is no current document.</para>
		/// </summary>
		/// <param name="obj">vdIFCBuildingStorey item</param>
		public bool Add(vdIFCBuildingStorey obj)
		{
			bool res = mitems.Add(obj);
			// The owner is set only when the table accepted the item, so a rejected storey keeps
			// whatever owner it had.
			if (res)
				obj.InternalSetOwner(this);
			return res;
		}

		/// <summary>
		/// <para>Adds a new <see cref="vdIFCBuildingStorey"/> entity to the owner collection.</para>
		/// </summary>
		public vdIFCBuildingStorey Add(string name)
		{
			// The table creates the storey from the name. The owner must be set before assigning
			// Active, because the Active setter ignores items not owned by this collection; a null
			// result leaves Active unchanged.
			vdIFCBuildingStorey res = mitems.Add(name);
			if (res != null)
			{
				res.InternalSetOwner(this);
				this.Active = res;
			}
			return res;
		}
		public vdIFCBuildingStorey FindName(string name)
		{
			return mitems.FindName(name);
		}


        #region IvdNamedTable Members

        bool IvdNamedTable<vdIFCBuildingStorey>.Rename(vdIFCBuildingStorey obj, string newName)
        {
            // Renaming is delegated to the table, and its result is returned unchanged so a caller
            // can refuse the new name.
            return mitems.Rename(obj, newName);
        }

        #endregion

       
      
		protected override void OnOwnerChanged()
		{
			base.OnOwnerChanged();
		}


        public override void InternalSetOwner(MiviTro.Professional.vdObjects.vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // The base owner is set first; children are then pointed at this collection, or at
            // null when the collection itself is being detached.
            vdBaseObject obj = owner == null ? null : this;
            for (int i = 0; i < this.Count; ++i)
                this[i].InternalSetOwner(obj);
            // Detaching also forgets the active storey and empties the table, so a detached
            // collection holds no items.
            if (owner == null)
            {
                this.mActive = null;
                this.mitems.Clear();
            }
        }

        protected override void OnDocumentSelected(MiviTro.Professional.vdObjects.vdDocument document)
        {
            base.OnDocumentSelected(document);
            // Each storey is handed the selected document, and registered only when this
            // collection is itself registered with its document.
            for (int i = 0; i < Count; i++)
            {
                this[i].SetUnRegisterDocument(document);
                if (IsDocumentRegister) this[i].Register();

            }
        }

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.mitems.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Remove all items from this collection.
        /// </summary>
        public void RemoveAll()
        {
            // Clears the table and forgets the active storey, so the next read of Active chooses
            // or adds one again. Removed storeys keep their owner.
            mitems.Clear();
            mActive = null;
        }
	}

	#endregion



    #region Collections - vdOwnerCollection

    /// <summary>
	/// <para>Represents an IfcSites entity</para>
	/// </summary>
    [Guid("527A2F93-E062-4C68-8999-D190E11941A1")]
    [ComDefaultInterface(typeof(IvdIFCSites))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [TypeConverter(typeof(CollectionTypeConverter))]
	public sealed class vdIFCSites: vdIFCBaseObject, IIFCDocument, MiviTro.Serialize.IvdProxySerializer, MiviTro.Serialize.IVDSerialise, IvdNamedTable<vdIFCSite>, System.Collections.IEnumerable, IClonable, System.ICloneable, IvdIFCBaseObject, IvdIFCSites
    {
		/// <summary>
		/// Gets or sets the <see cref="vdIFCSite"/> to the owner collection.
		/// </summary>
        public vdIFCSite Active
		{
			// Same repair as in the storeys collection: a missing or stale active site is replaced
			// by the last site, after a default site is added to an empty collection; reading also
			// clears the site's Deleted flag.
			get
			{
				if (mActive == null || !object.ReferenceEquals(mActive.Owner, this))
				{
					if (this.Count == 0)
						Add(new vdIFCSite());
					mActive = this[this.Count - 1];
				}
				mActive.Deleted = false;
				return mActive;
			}
			set
			{
				if (value == null)
					return;
				if (!ReferenceEquals(value.Owner, this))
					return;
				if (value.Deleted)
					return;
				mActive = value;
			}
		}
        private vdIFCSite mActive = null;


		public override void Serialize(MiviTro.Serialize.Serializer serializer)
		{
			base.Serialize(serializer);
			// As with the storeys, the active site is not written, so after loading the getter
			// falls back to the last site.
			mitems.Serialize(serializer);
		}

		public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize(deserializer, fieldname, value))
				return true;
			if (mitems.DeSerialize(deserializer, fieldname, value))
				return true;
			return false;
		}

		#region IClonable Members

		public override object Clone()
		{
            // Sites are cloned into a fresh table without going through Add, so no owner and no
            // active site are set on the copy here.
            vdIFCSites res = new vdIFCSites();
            res.mitems = new vdNamedTable<vdIFCSite>();
			foreach (vdIFCSite obj in this.mitems)
				res.mitems.Add(obj.Clone() as vdIFCSite);
			return res;
		}

		#endregion

		internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
		{
			if (!base.SetIFCDocument(ifcdocument))
				return false;

			foreach (vdIFCSite obj in this)
				obj.SetIFCDocument(ifcdocument);

			return true;
		}

		public override string ToString()
		{
			return string.Format("{0} items", this.Count);
		}

		#region IVDisposable Members

		public override void Dispose()
		{
			base.Dispose();
			this.InternalSetOwner(null);
		}

		#endregion

		vdNamedTable<vdIFCSite> mitems = new vdNamedTable<vdIFCSite>();
        public vdIFCSites() { }

		/// <summary>
		/// Returns vdIFCSite object by passing an index.
		/// </summary>
		public vdIFCSite this[int index] { get { return mitems[index]; } }

		/// <summary>
		/// Gets the total items in this collection.
		/// </summary>
		public int Count { get { return this.mitems.Count; } }

		/// <summary>
		/// <para>Adds vdIFCSite object at the end of this collection.</para>
		/// <para>Returns false if there is no current document.</para>
		/// </summary>
		/// <param name="obj">vdIFCSite item</param>
		public bool Add(vdIFCSite obj)
		{
			bool res = mitems.Add(obj);
			if (res)
				obj.InternalSetOwner(this);
			return res;
		}

		/// <summary>
		/// <para>Adds a new <see cref="vdIFCSite"/> entity to the owner collection.</para>
		/// </summary>
		public vdIFCSite Add(string name)
		{
			vdIFCSite res = mitems.Add(name);
			if (res != null)
			{
				// Owner is assigned before Active because the Active setter accepts only items
				// this collection owns.
				res.InternalSetOwner(this);
				this.Active = res;
			}
			return res;
		}
		public vdIFCSite FindName(string name)
		{
			return mitems.FindName(name);
		}

      

        #region IvdNamedTable Members

        bool IvdNamedTable<vdIFCSite>.Rename(vdIFCSite obj, string newName)
        {
            return mitems.Rename(obj, newName);
        }

        #endregion


		protected override void OnOwnerChanged()
		{
			base.OnOwnerChanged();
		}

        public override void InternalSetOwner(MiviTro.Professional.vdObjects.vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // Sites are pointed at this collection or at null; when detaching, the active site and
            // the table are cleared as well.
            vdBaseObject obj = owner == null ? null : this;
            for (int i = 0; i < this.Count; ++i)
                this[i].InternalSetOwner(obj);
            if (owner == null)
            {
                this.mActive = null;
                this.mitems.Clear();
            } 
        }

        protected override void OnDocumentSelected(MiviTro.Professional.vdObjects.vdDocument document)
        {
            base.OnDocumentSelected(document);
            for (int i = 0; i < Count; i++)
            {
                this[i].SetUnRegisterDocument(document);
                if (IsDocumentRegister) this[i].Register();

            }
        }

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return mitems.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Remove all items from this collection.
        /// </summary>
        public void RemoveAll()
        {
            // Unlike InternalSetOwner(null), this empties the table without resetting the owners
            // of the removed sites.
            mitems.Clear();
            mActive = null;
        }
        

	}

	#endregion

	#region class vdIFCBuilding


	/// <summary>
	/// <para>Represents an IfcBuilding entity</para>
	/// </summary>
    [Guid("47F64CFC-6B91-4726-9821-7D4A432E601B")]
    [ComDefaultInterface(typeof(IvdIFCBuilding))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
	public sealed class vdIFCBuilding : vdIFCBaseObject, IIFCDocument, MiviTro.Serialize.IvdProxySerializer,
        MiviTro.Serialize.IVDSerialise, MiviTro.Serialize.IvdDeleted, INamedObject, IvdIFCBuilding, IClonable, System.ICloneable, IvdIFCBaseObject, MiviTro.Professional.UndoRedo.IUpdate, IIFCGlobalId, ISetIFCGlobalId
	{

		/// <summary>
		/// Property group owned by this building; it is re-owned and given the IFC document
		/// together with the storeys.
		/// </summary>
		private vdIFCPropertiesGroup mPropertiesGroup = new vdIFCPropertiesGroup();
		public vdIFCPropertiesGroup PropertiesGroup { get { return mPropertiesGroup; } }

        private String mGlobalId = "";
        /// <summary>
        /// Gets the Globally Unique Identifier
        /// </summary>
        [GlobalizedCategory("IFC")]
        public String IFCGlobalId
        {
            get
            {
                // An empty stored identifier is replaced on first read by an encoding of a newly
                // generated Guid, so Serialize writes a generated id even for a building whose id
                // was never set.
                if (mGlobalId == String.Empty)
                    mGlobalId = GeometryGym.Ifc.ParserIfc.EncodeGuid(Guid.NewGuid());
                return mGlobalId;
            }
        }

        void ISetIFCGlobalId.SetIFCGlobalId(string globalid)
        {
            // An empty argument is replaced by a fresh encoded Guid; when the building already
            // belongs to an IFC document, it is then entered in that document's global id table
            // under the new value.
            if (globalid == "")
                globalid = GeometryGym.Ifc.ParserIfc.EncodeGuid(Guid.NewGuid());
            mGlobalId = globalid;
            if (IFCDocument != null)
                IFCDocument.AddToGlobalIdTable(this);
        }


        /// <summary>
        /// Like LongName, Description, Deleted and Visible, the Address setter calls AddHistory
        /// with the property name and new value before assigning the field.
        /// </summary>
        private vdAddress mAddress = new vdAddress();
        /// <summary>
        /// Gets or sets the address of this building.
        /// </summary>
		public vdAddress Address { get { return mAddress; } set { this.AddHistory("Address", value); mAddress = value; } }
		

        /// <summary>
        /// Storeys collection; DeSerialize and Clone both replace this reference outright instead
        /// of filling the existing one.
        /// </summary>
        private vdIFCBuildingStoreys mitems = new vdIFCBuildingStoreys();
        public vdIFCBuilding() { }


		/// <summary>
		/// Returns the IfcBuildingStoreys item.
		/// </summary>
		public vdIFCBuildingStoreys BuildingStoreys { get { return mitems; } }

		private string mName = "Undefined";
		/// <summary>
		/// Gets or sets the Name value.
		/// </summary>
        [Browsable(false)]
		public string Name
		{
			get { return this.mName; }
			set
			{
				// A blank name is replaced by the type name and the global id, such as
				// "vdIFCBuilding" followed by a space and the id. When the owner is a named
				// building table it must accept the rename first; a refusal leaves the name
				// unchanged and records no history.
				string nName = value;
				if (nName.Trim() == "")
					nName = string.Format("{0} {1}", this.GetType().Name, this.IFCGlobalId);
                IvdNamedTable<vdIFCBuilding> tmptable = this.Owner as IvdNamedTable<vdIFCBuilding>;
                if (tmptable != null)
                    if (!tmptable.Rename(this, nName))
                        return;
				AddHistory("Name", nName);
				this.mName = nName;
			}
		}
		string mLongName = "";
        /// <summary>
        /// Gets or sets the LongName property.
        /// </summary>
		public string LongName { get { return mLongName; } set { this.AddHistory("LongName", value); mLongName = value; } }
		string mDescription = "";
        /// <summary>
        /// Gets or sets the Description property.
        /// </summary>
		public string Description { get { return mDescription; } set { this.AddHistory("Description", value); mDescription = value; } }
		/// <summary>
		/// Hidden buildings contribute nothing to GetBoundingBox, or to GetAllEntities when
		/// visibility is checked.
		/// </summary>
		bool mVisible = true;

        private bool mdeleted = false;
        /// <summary>
        /// Gets or Sets Deleted property.
        /// </summary>
        [Browsable(false)]
        public bool Deleted
        {
            get { return mdeleted; }
            set { AddHistory("Deleted", value); mdeleted = value; }
        }

		public override void Serialize(MiviTro.Serialize.Serializer serializer)
		{
			base.Serialize(serializer);
			// Fields are written under names that DeSerialize matches; the storeys collection is
			// written as a single object under "mitems".
			serializer.Serialize(this.Name, "Name");
			serializer.Serialize(this.IFCGlobalId, "IFCGlobalId");
			serializer.Serialize(this.LongName, "LongName");
			serializer.Serialize(this.Description, "Description");
			serializer.Serialize(this.Address, "Address");
            serializer.Serialize(this.PropertiesGroup, "PropertiesGroup");
			serializer.Serialize(mitems, "mitems");
		}

		public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize(deserializer, fieldname, value))
				return true;
			// Name and IFCGlobalId go straight into their fields, skipping the Name setter's blank
			// handling and table rename, while LongName, Description and Address go through their
			// setters and so call AddHistory. An unknown field name returns false.
			if (fieldname == "mitems")
			{
				mitems = (vdIFCBuildingStoreys)value;
			}
			else if (fieldname == "Name")
			{
				mName = (string)value;
			}
			else if (fieldname == "IFCGlobalId")
			{
				mGlobalId = (string)value;
            }
            else if (fieldname == "LongName")
            {
                this.LongName = (string)value;
            }
            else if (fieldname == "Description")
            {
                this.Description = (string)value;
            }
            else if (fieldname == "Address")
            {
                this.Address = (vdAddress)value;
            }
            else if (fieldname == "PropertiesGroup")
            {
                this.mPropertiesGroup = (vdIFCPropertiesGroup)value;
            }
            else
				return false;
			return true;
		}

		#region IClonable Members

		public override object Clone()
		{
			vdIFCBuilding res = new vdIFCBuilding();
			// The new building has no owner yet, so the Name setter performs no table rename here.
			res.Name = this.Name;
			res.mitems = mitems.Clone() as vdIFCBuildingStoreys;
			res.LongName = this.LongName;
			res.Description = this.Description;
			res.Address = this.Address.Clone() as vdAddress;
			res.mPropertiesGroup = this.PropertiesGroup.Clone() as vdIFCPropertiesGroup;
			// The raw field is copied, so a building whose id was never read clones with an empty
			// id, and each then generates its own on first read.
			res.mGlobalId = mGlobalId;
			return res;
		}

		#endregion

		internal override bool SetIFCDocument(vdIFCDocument ifcdocument)
		{
			// The storeys and property group receive the document only after the base accepts it.
			if (!base.SetIFCDocument(ifcdocument))
				return false;
			mitems.SetIFCDocument(ifcdocument);
			this.PropertiesGroup.SetIFCDocument(ifcdocument);
			return true;
		}

		public override string ToString()
		{
			// Returns Description rather than Name, so a building with no description shows as an
			// empty string.
			return this.Description;
		}

		protected override void OnOwnerChanged()
		{
			base.OnOwnerChanged();
		}

		public override void InternalSetOwner(MiviTro.Professional.vdObjects.vdBaseObject owner)
		{
			base.InternalSetOwner(owner);
			// Storeys and property group are pointed at this building, or at null when it is
			// detached; detaching the storeys also empties them.
			MiviTro.Professional.vdObjects.vdBaseObject obj = owner == null ? null : this;
			if (this.BuildingStoreys != null)
				this.BuildingStoreys.InternalSetOwner(obj);
			this.PropertiesGroup.InternalSetOwner(obj);
		}

        protected override void OnDocumentSelected(MiviTro.Professional.vdObjects.vdDocument document)
        {
            // Storeys and properties follow the selected document, and are registered only when
            // this building is registered.
            base.OnDocumentSelected(document);
            BuildingStoreys.SetUnRegisterDocument(document);
            if (IsDocumentRegister) BuildingStoreys.Register();
            PropertiesGroup.SetUnRegisterDocument(document);
            if (IsDocumentRegister) PropertiesGroup.Register();

        }

		public Box GetBoundingBox()
		{
			// Starts from a new Box and unions each storey's box into it; a deleted or hidden
			// building returns the new Box unchanged.
			Box res = new Box();
			if (Deleted || !this.Visible)
				return res;
			for (int i = 0; i < this.BuildingStoreys.Count; ++i)
				res.AddBox(this.BuildingStoreys[i].GetBoundingBox());
			return res;
		}

		public void Update()
		{
			// Update and Transformby forward to each storey in index order.
			for (int i = 0; i < this.BuildingStoreys.Count; ++i)
				this.BuildingStoreys[i].Update();
		}

		public void Transformby(Matrix mat)
		{
			for (int i = 0; i < this.BuildingStoreys.Count; ++i)
				this.BuildingStoreys[i].Transformby(mat);
		}

        internal void GetAllEntities(vdEntities ents, bool checkVisibility)
        {
            // With checkVisibility true, a deleted or hidden building adds nothing; otherwise
            // every storey is visited and receives the same flag.
            if (checkVisibility)
            {

                    if (Deleted || !this.Visible)
                        return;
                
            }
            for (int i = 0; i < this.BuildingStoreys.Count; ++i)
                BuildingStoreys[i].GetAllEntities(ents, checkVisibility);
        }

        public vdEntities GetAllEntities(bool checkVisibility)
        {
            // Public entry point that collects into a new list through the internal overload.
            vdEntities res = new vdEntities();
            GetAllEntities(res, checkVisibility);
            return res;
        }
		public bool Visible
		{
			get { return mVisible; }
			set
			{
				this.AddHistory("Visible", value);
				mVisible = value;
			}
		}

        /// <summary>
        /// Gets the Elevation property.
        /// </summary>
        public double Elevation
        { //assuming building will begin at Min.Z of its bounding box
            get
            {
                // Recomputed on every read by building the whole bounding box, so it visits all
                // storeys each time.
                return this.GetBoundingBox().Min.z;
            }
        }

	}
	#endregion
}
