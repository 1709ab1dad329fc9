/*
 * vdBlock is a named container of figures with an origin point. When ExternalReferencePath is
 * non-empty it becomes an external reference, and Entities and Origin then read from the drawing
 * loaded through Document.ExternalReferences. The block keeps the objects that reference it in a
 * dictionary keyed by Id. UpdateReferenceObjects empties the cached bounds and calls Update on
 * each of those objects. A freeze flag, a reentrancy flag and mIsUpdated guard it, and
 * IsBlockFigVisible clears mIsUpdated. Most property setters follow one order: return if the value
 * is unchanged, let RaiseOnBeforeModify veto, record AddHistory, assign, then raise
 * RaiseOnAfterModify.
 */
namespace MiviTro.Professional.vdPrimaries
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using MiviTro.Generics;
    using MiviTro.Geometry;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.vdFigures;
    using MiviTro.Professional.vdObjects;
    using MiviTro.Serialize;

    /// <summary><para>Class vdBlock represents the mivitro block object (Block table record)..</para></summary> 
    /// <eventsector>On Update (vdBlock,UpdateEventArgs)</eventsector>
    /// <eventsector>On Document unregister (vdBlock,vdDocumentEventArgs)</eventsector>
    /// <eventsector>On Document set (vdBlock,vdDocumentEventArgs)</eventsector>
    /// <eventsector>On Delete (vdBlock,DeleteEventArgs)</eventsector>
    [Guid("9A10165B-5166-44EC-89A1-38AF03542932")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(BlockTypeConverter))]
    [ComDefaultInterface(typeof(IvdBlock))]
    public sealed class vdBlock : vdPrimary, IvdBlock, IComparable
    {
        #region Fields
        /// <summary>
        /// Local figure collection. Entities returns the external model instead when the block is
        /// an xref, but MatchProperties, Contains and Serialize read this field directly.
        /// </summary>
        private vdEntities mEntities = new vdEntities();
        string mName;
        gPoint mOrigin = new gPoint();
        string mXrefpath;
        bool mIsXrefUnloaded;

        /// <summary>
        /// Referencing objects keyed by their Id, so each object is stored at most once.
        /// </summary>
        [IgnoreFromObjectWalker]
        private Dictionary<int, vdBaseObject> mReferenceObjectsDictionary = new Dictionary<int, vdBaseObject>();
        /// <summary>
        /// Set by Update and cleared by IsBlockFigVisible. UpdateReferenceObjects does nothing
        /// while it is true.
        /// </summary>
        bool mIsUpdated = true;

        /// <summary>
        /// Cached bounds. An empty box means BoundingBox must recompute it.
        /// </summary>
        Box mBounds = new Box();

        bool mIsLock;
        vdDocument.InsUnitsEnum mInsUnits = vdDocument.InsUnitsEnum.None;

        bool mVisibleOnForms = true;

        /// <summary>
        /// Reentrancy guard around fig.IsVisible in IsBlockFigVisible.
        /// </summary>
        bool lockdublicate;
        internal int mpenstylehashcode;

        /// <summary><para>Get the null units scale, by default block's exist into
        /// document's units scale.</para></summary> 
        [GlobalizedCategory("Units")]
        [GlobalizedDisplayName("InsUnits")]
        [GlobalizedDescription("Get/Set a value used for scaling when inserting block into a drawing.")]
        [ScriptSerialize]
        public vdDocument.InsUnitsEnum InsUnits
        {
            get { return mInsUnits; }
            set
            {
                // The setter returns early on an unchanged value, and a veto from
                // RaiseOnBeforeModify leaves the field and the undo history untouched.
                if (InsUnits == value)
                    return;
                if (!RaiseOnBeforeModify("InsUnits", value))
                    return;

                AddHistory("InsUnits", value);
                mInsUnits = value;
                RaiseOnAfterModify("InsUnits");
            }
        }

        /// <summary><para>
        /// Returns the scale factor between Document.InsUnits to InsUnits.
        /// Do not use Document.Header.InsUnitsScale because it will
        /// return Document.InsUnits relative to drawing units.
        /// </para></summary> 
        [GlobalizedCategory("Units")]
        [GlobalizedDisplayName("InsUnitScale")]
        [GlobalizedDescription("Returns the scale factor between drawing and block object.")]
        public double InsUnitScale
        {
            get
            {
                vdDocument.InsUnitsEnum BlockUnits = InsUnits;
                // With no document, DrawingUnits stays equal to BlockUnits, so the ratio below is
                // 1.
                vdDocument.InsUnitsEnum DrawingUnits = BlockUnits;

                if (Document != null)
                    DrawingUnits = Document.InsUnits;

                // None on either side means unitless, so no scaling is applied.
                if (BlockUnits == vdDocument.InsUnitsEnum.None || DrawingUnits == vdDocument.InsUnitsEnum.None)
                    return 1.0;

                try
                {
                    // GetHashCode on an enum returns its underlying integer, which is used here as
                    // the index into the scale table. For example, table entries of 10 for the
                    // block unit and 2 for the drawing unit give a scale of 5.
                    return vdDocument.InsUnitScale[BlockUnits.GetHashCode()] / vdDocument.InsUnitScale[DrawingUnits.GetHashCode()];
                }
                catch
                {
                    // An index outside the table, or any other failure, falls back to no scaling.
                    return 1.0;
                }
            }
        }
        #endregion Fields

        /// <summary><para>Gets all vdBaseObject references iniside .</para></summary> 
        public vdBaseObject[] GetReferenceObjects()
        {
            // Returns null rather than an empty array when nothing references the block, so
            // callers must check for null.
            if (mReferenceObjectsDictionary.Count == 0)
                return null;
            vdBaseObject[] Out = new vdBaseObject[mReferenceObjectsDictionary.Count];
            mReferenceObjectsDictionary.Values.CopyTo(Out, 0);
            return Out;
        }

        /// <summary>
        /// With ignoreDeleted, referrers that implement IvdDeleted and are deleted are skipped, and
        /// referrers without that interface always count. For example, three referrers with one
        /// deleted give 2.
        /// </summary>
        public int GetNumReferences(bool ignoreDeleted)
        {
            if (!ignoreDeleted)
                return mReferenceObjectsDictionary.Count;
            int Out = 0;
            foreach (KeyValuePair<int, vdBaseObject> de in mReferenceObjectsDictionary)
            {
                IvdDeleted obj = de.Value as IvdDeleted;
                if (obj != null)
                    if (obj.Deleted)
                        continue;
                Out++;
            }
            return Out;
        }

        private bool ContainsReferenceObject(vdBaseObject obj)
        {
            if (obj == null)
                return false;
            return mReferenceObjectsDictionary.ContainsKey(obj.Id);
        }

        internal void AddReferenceObject(vdBaseObject obj)
        {
            if (obj == null)
                return;
            if (ContainsReferenceObject(obj))
                return;
            // Only objects registered in a document are tracked. Null input, an Id already present
            // and unregistered objects are ignored.
            if (!obj.IsDocumentRegister)
                return;
            mReferenceObjectsDictionary.Add(obj.Id, obj);
            return;

        }

        internal void RemoveReferenceObject(vdBaseObject obj)
        {
            if (obj == null)
                return;
            if (!ContainsReferenceObject(obj))
                return;
            mReferenceObjectsDictionary.Remove(obj.Id);
            // When the last reference goes and the block has no owner (it is not inside a blocks
            // table), DeleteList is called on each of its figures.
            if (mReferenceObjectsDictionary.Count == 0)
                if (Owner == null)
                    foreach (vdFigure fig in mEntities)
                        fig.DeleteList();

        }

        bool mFreezeUpdateReferenceObjects;
        /// <summary>
        ///<para>Freeze updating vdBaseObjects that references currect vdBlock object.</para>
        /// </summary>
        internal bool FreezeUpdateReferenceObjects
        {
            get { return mFreezeUpdateReferenceObjects; }
            set { mFreezeUpdateReferenceObjects = value; }
        }

        bool isUpdating;
        internal void UpdateReferenceObjects()
        {
            // Returns early when frozen, already running, or when no visibility check has run
            // since the last Update.
            if (mFreezeUpdateReferenceObjects)
                return;
            if (isUpdating)
                return;
            if (mIsUpdated)
                return;
            isUpdating = true;
            // Emptying the cache makes the next BoundingBox call recompute from the figures.
            mBounds.Empty();
            // The figures of an xref belong to the external drawing, so only local figures get
            // their bounds refreshed.
            if (!IsXref)
                Entities.UpdateBounds();
            foreach (KeyValuePair<int, vdBaseObject> de in mReferenceObjectsDictionary)
            {
                // Referrers that do not implement IUpdate are skipped.
                UndoRedo.IUpdate obj = de.Value as UndoRedo.IUpdate;
                if (obj != null)
                    obj.Update();
            }
            isUpdating = false;
        }
        StretchBlockFlag mStretchBlock = StretchBlockFlag.Stretch;

        /// <summary><para>Get/Set an enum value for a vdBlock object.</para></summary> 
        [TypeConverter(typeof(EnumTypeConverter))]
        [Editor(typeof(FlagEnumUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ComVisible(true)]
        public enum StretchBlockFlag
        {
            Stretch = 0, NoStretch = 1
        }
        /// <summary><para>Get/Set a flag that controls if entities will be stretched or not.</para></summary> 
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("StretchBlock")]
        [GlobalizedDescription("Specifies if the object will be streched or not.")]
        [ScriptSerialize]
        public StretchBlockFlag StretchBlock
        {
            get { return mStretchBlock; }
            set
            {
                if (StretchBlock == value)
                    return;

                if (!RaiseOnBeforeModify("StretchBlock", value))
                    return;
                AddHistory("StretchBlock", value);
                mStretchBlock = value;
                RaiseOnAfterModify("StretchBlock");
            }
        }

        public vdBlock(vdDocument doc)
            : this()
        {
            // Attaches the document without registering the block in it.
            SetUnRegisterDocument(doc);
        }

        public vdBlock(vdDocument doc, string name)
            : this(doc)
        {
            // Name is set after the document is attached. Owner is still null here, so the checks
            // against a blocks table are skipped.
            Name = name;
        }

        /// <summary><para>constructor .</para></summary> 
        public vdBlock()
            : base()
        {
            // The block becomes owner of its local figure collection.
            Entities.InternalSetOwner(this);
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            base.Dispose();
            // A block that still has an owner leaves its figures alone, and only an unowned block
            // disposes them.
            if (Owner != null)
                return;
            if (mEntities != null)
                mEntities.Dispose();
        }

        internal bool IsLock
        {
            get { return mIsLock; }
            set { mIsLock = value; }
        }

        /// <summary><para>Gets the owner container of the  vdBlock object
        /// .</para></summary> 
        [GlobalizedDisplayName("Entities")]
        [GlobalizedDescription("Get the collection of entities contained to the vdBlock object.")]
        [ScriptSerialize]
        public vdEntities Entities
        {
            get
            {
                vdEntities Out = mEntities;
                if (IsXref)
                {
                    // If the external drawing cannot be loaded, the local collection is returned
                    // instead.
                    if (ExternalReference != null)
                        Out = ExternalReference.Model.Entities;
                }
                return Out;
            }
        }

        /// <summary><para>Gets/Sets the vdBlock's name.Name need to
        /// be valid string and not contains the following chars '&lt;','&gt;', '/', '\', ', ', ':', ';', '?', '*', '|', '=', '`'
        /// &lt;MSDN&gt; if the container is vdBlocks holding the vdBlock exception will raised a 
        /// if a vBlock already exist inside vdBlocks with the same name or name 
        /// is not null or empty.
        /// &lt;/MSDN&gt;
        /// .</para></summary> 
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Name")]
        [GlobalizedDescription("Get/Set the name of the vdBlock object.")]
        [ScriptSerialize]
        public string Name
        {
            get
            {
                // A null name is replaced by "Unonymus" on first read and that value is stored.
                if (mName == null)
                    mName = "Unonymus";
                return mName;
            }
            set
            {
                // An exact invariant-culture comparison, so a change of case alone still counts as
                // a rename.
                if (string.Compare(value, mName, StringComparison.InvariantCulture) == 0)
                    return;
                if (!RaiseOnBeforeModify("Name", value))
                    return;
                // Validity is checked only after the change is allowed to go ahead.
                if (!Exceptions.InvalidTableNameException.IsTableNameValid(value))
                    throw new Exceptions.InvalidTableNameException();

                if (Owner != null)
                    if (Owner is vdBlocks)
                    {
                        vdBlocks o = Owner as vdBlocks;

                        // The table's default block may only change the case of its name.
                        if (o.IsDefault(this))
                            if (string.Compare(value, mName, StringComparison.InvariantCultureIgnoreCase) != 0)
                                throw new Exceptions.CannotRenameException(this, mName);

                        // A name already used by another block in the table is rejected, while the
                        // block's own name is allowed.
                        vdBlock nd = o.FindName(value);
                        if (nd != null)
                            if (nd != this)
                                throw new Exceptions.CannotRenameException(value);

                        // The table's name dictionary is updated with the old name before mName
                        // changes.
                        o.DictRename(this, mName, value);
                    }
                AddHistory("Name", value);
                if (value == null)
                    mName = null;
                else
                    mName = new string(value.ToCharArray());

                RaiseOnAfterModify("Name");
            }
        }

        /// <summary><para>Gets/Sets the origin point of the vdBlock object.
        /// &lt;MSDN&gt;
        /// When the vdBlock is inserted into the drawing the specified origin
        /// point will be the insertion's point.
        /// &lt;/MSDN&gt;.
        /// </para></summary> 
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("Origin")]
        [GlobalizedDescription("Get/Set the origin point of the vdBlock object.")]
        [ScriptSerialize]
        public gPoint Origin
        {
            get
            {
                // An xref reports the external drawing's base point as its origin.
                if (IsXref)
                    if (ExternalReference != null)
                        return ExternalReference.BasePoint;
                return mOrigin;
            }
            set
            {
                if (Origin.AreEqual(value))
                    return;
                if (!RaiseOnBeforeModify("Origin", value))
                    return;
                AddHistory("Origin", value);
                // Copies into the point returned by the Origin getter, so for a loaded xref the
                // values go into ExternalReference.BasePoint.
                Origin.CopyFrom(value);
                RaiseOnAfterModify("Origin");
            }
        }

        /// <summary><para>Gets/Sets the path of .vdml or .vdz external reference
        /// file.
        /// 
        /// &lt;B&gt;remarks:&lt;/B&gt;
        /// If ExternalReferencePath is not empty the vdBlock is resolved as a
        /// wrapper of the external referenced drawing. The entities of this 
        /// drawing are placed  inside the vdBlock container.
        /// </para></summary> 
        [Editor(typeof(MiviTro.Professional.PropertyList.vdFileOpenDialog), typeof(System.Drawing.Design.UITypeEditor))]
        [GlobalizedCategory("Misc")]
        [GlobalizedDisplayName("ExternalReferencePath")]
        [GlobalizedDescription("Get/Set External Reference path when the vdBlock IsXref true.")]
        [ScriptSerialize("")]
        public string ExternalReferencePath
        {
            get
            {
                // A null path is stored as "" on first read.
                if (mXrefpath == null)
                    mXrefpath = "";
                return mXrefpath;
            }
            set
            {
                if (ExternalReferencePath.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("ExternalReferencePath", value))
                    return;
                AddHistory("ExternalReferencePath", value);
                mXrefpath = value;
                // When the path is cleared the block is local again, so its own figures are
                // re-attached to this block and to its document.
                if (!IsXref)
                {
                    Entities.InternalSetOwner(this);
                    Entities.SetDocument(Document, !IsDocumentRegister);
                }
                RaiseOnAfterModify("ExternalReferencePath");
            }
        }

        [Browsable(false)]
        public bool IsXrefUnloaded
        {
            get { return mIsXrefUnloaded; }
            set
            {
                if (IsXrefUnloaded.Equals(value))
                    return;
                if (!RaiseOnBeforeModify("IsXrefUnloaded", value))
                    return;
                AddHistory("IsXrefUnloaded", value);
                mIsXrefUnloaded = value;
                RaiseOnAfterModify("IsXrefUnloaded");
            }
        }

        /// <summary><para>Gets a value if the vdBlock is an External reference.
        /// </para></summary> 
        [Browsable(false)]
        public bool IsXref
        {
            // True for any non-empty path, whether or not the file can be loaded.
            get { return !(mXrefpath == null || mXrefpath == ""); }
        }

        [Browsable(false)]
        public vdDocument ExternalReference
        {
            get
            {
                if (!IsXref)
                    return null;
                if (Document == null)
                    return null;
                if (Deleted)
                    return null;

                // The static DefaultPDFPage is set from the block's integer PDFPAGE extended
                // property for the duration of the Add call, then restored to its previous value.
                int OldPDFPage = vdFileProperties.DefaultPDFPage;

                if (XPropertiesRef != null)
                {
                    vdXProperty x = XPropertiesRef.FindName("PDFPAGE");
                    if (x != null)
                        if (x.PropValue is int)
                            vdFileProperties.DefaultPDFPage = (int)XPropertiesRef["PDFPAGE"];
                }
                // Every read of this property goes through ExternalReferences.Add with the path
                // and the unloaded flag.
                vdDocument Out = Document.ExternalReferences.Add(mXrefpath, IsXrefUnloaded);
                vdFileProperties.DefaultPDFPage = OldPDFPage;
                if (Out == null)
                    return null;
                // A file that could not be found is reported as null, the same as no reference.
                if (Out.mIsXrefFileNotFound)
                    return null;
                return Out;
            }
        }

        /// <inheritdoc />
        public override bool Deleted
        {
            get
            {
                return base.Deleted;
            }
            set
            {
                if (Deleted == value)
                    return;
                // Only deletion is checked: the table's default block, or a block another table
                // object depends on, raises CannotDeleteException. Undeleting is never refused.
                if (value)
                    if (Document != null)
                    {
                        if (Document.Blocks.IsDefault(this))
                            throw new MiviTro.Professional.Exceptions.CannotDeleteException(this);
                        if (Document.InternalIsTableObjectDependOn(this, true))
                            throw new MiviTro.Professional.Exceptions.CannotDeleteException(this);
                    }
                base.Deleted = value;
            }
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // AddSearchObject returns false for an object already visited, which stops cycles
            // between blocks.
            if (!args.AddSearchObject(this))
                return;
            // The figures of an xref belong to the external drawing and are not searched.
            if (IsXref)
            {
                return;
            }

            base.GetTableDependecies(args);

            // The search stops as soon as a dependency has been found.
            if (args.IsObjectFound)
                return;
            if (Deleted)
                return;
            Entities.GetTableDependecies(args);
        }

        internal bool IsBlockFigVisible(vdFigure fig)
        {
            // Any visibility check marks the block as not updated, which lets the next
            // UpdateReferenceObjects run.
            mIsUpdated = false;
            if (fig == null)
                return false;
            // An insert of this same block is excluded, which stops self-recursion.
            if (fig is vdInsert)
                if ((fig as vdInsert).Block == this)
                    return false;
            // A nested call made while IsVisible runs returns false.
            if (lockdublicate)
                return false;
            lockdublicate = true;
            bool Out = fig.IsVisible();
            lockdublicate = false;
            if (Out)
                return true;
            // If IsVisible returns false, a figure still counts when it is not deleted, has a
            // layer and a document, is not Invisible, has non-empty bounds, and sits on the
            // Standard layer.
            if (fig.Deleted)
                return false;
            if (fig.Layer == null)
                return false;
            if (fig.Document == null)
                return false;
            if (fig.visibility == vdFigure.VisibilityEnum.Invisible)
                return false;
            if (fig.BoundingBox.IsEmpty)
                return false;
            if (fig.Document.Layers.Standard == fig.Layer)
                return true;
            return Out;
        }

        /// <summary><para>Gets the bounding box of the vdBlock
        /// .</para></summary> 
        public Box BoundingBox()
        {
            // The cached box is returned until Update or UpdateReferenceObjects empties it. A
            // block with no visible figures stays empty and is recomputed on every call.
            if (!mBounds.IsEmpty)
                return mBounds;
            mBounds.Empty();
            foreach (vdFigure fig in Entities)
            {
                if (IsBlockFigVisible(fig))
                    mBounds.AddBox(fig.BoundingBox);
            }
            return mBounds;
        }

        /// <summary><para>This method reloads the specified external reference.
        /// The method does the same thing as specifying an unloaded
        /// external reference gets loaded.
        /// &lt;MSDN&gt;
        /// &lt;B&gt;remarks: &lt;/B&gt;
        /// To call XrefReLoad method the vdBlock object must be a
        /// wrapper of an external reference entitites(IsXref=true).  
        /// &lt;/MSDN&gt;
        /// .</para></summary> 
        public void XrefReLoad()
        {
            if (ExternalReference != null)
                ExternalReference.NeedXrefReload = true;
        }

        /// <summary>
        /// Adds transformed copies of the block's figures to the target collection. Inserts whose
        /// type is exactly vdInsert are not copied; their blocks are exploded recursively with the
        /// matrix ECSMatrix * mat.
        /// </summary>
        internal void Explode(vdEntities entities, Matrix mat)
        {
            if (IsXref)
                return;

            if (Document != null)
            {
                // Extended-property matching and undo recording are switched off for the copies,
                // and the matching pops at the end must stay paired with these pushes.
                Document.PushMatchXproperties(MiviTro.Professional.vdObjects.vdDocument.MatchXpropertiesFlag.None);
                Document.UndoHistory.PushEnable(false);
            }

            double x = mat.Properties.Scales.x;
            double y = mat.Properties.Scales.y;
            // The scale counts as uniform when the absolute x and y scales match within tolerance.
            // For example, 2 and -2 are uniform, while 2 and 3 are not.
            bool isunscale = MiviTro.Geometry.Globals.AreEqual(Math.Abs(x), Math.Abs(y), MiviTro.Geometry.Globals.DefaultScaleEquality);
            vdFigure Out;
            foreach (vdFigure fig in Entities)
            {
                if (fig.GetType() == typeof(vdInsert))
                {
                    (fig as vdInsert).Block.Explode(entities, fig.ECSMatrix * mat);
                    continue;
                }
                Out = fig;

                // Under a non-uniform scale, rectangles become polylines so they can be split
                // below.
                if (fig is vdRect)
                    if (!isunscale)
                        Out = (fig as vdRect).AsPolyline();

                if (Out is vdPolyline)
                    if (!isunscale)
                    {
                        // Each polyline is split into pieces. Arc pieces become ellipses before
                        // transforming, because a non-uniform scale does not keep an arc circular.
                        foreach (vdFigure Out1 in Out.Explode())
                            if (Out1 is vdArc)// we need to convert this arc to an elllipse and then transform it according to matrix
                            {
                                MiviTro.Professional.vdFigures.vdEllipse Ell = (Out1 as vdArc).AsEllipse();
                                Ell.Transformby(mat);
                                entities.AddItem(Ell);
                            }
                            else
                            {
                                vdFigure temp = (vdFigure)Out1.Clone((vdDocument)null);
                                temp.Transformby(mat);
                                entities.AddItem(temp);
                            }
                        continue;
                    }
                // Arcs and circles are also turned into ellipses under a non-uniform scale.
                if (Out is vdArc)
                    if (!isunscale)
                    {
                        vdEllipse xx = (Out as vdArc).AsEllipse();
                        xx.Transformby(mat);
                        entities.AddItem(xx);
                        continue;
                    }
                if (Out is vdCircle)
                    if (!isunscale)
                    {
                        vdEllipse xx = (Out as vdCircle).AsEllipse();
                        xx.Transformby(mat);
                        entities.AddItem(xx);
                        continue;
                    }
                // The clone is made with a null document before it is transformed.
                vdFigure ox = (vdFigure)Out.Clone((vdDocument)null);
                ox.Transformby(mat);
                entities.AddItem(ox);
            }

            if (Document != null)
            {
                Document.PopMatchXproperties();
                Document.UndoHistory.PopEnable();
            }
        }

        /// <summary><para>Match properties without entities from a vdPrimary object.
        /// </para></summary> 
        public bool MatchPropertiesWithoutEntities(vdPrimary _from, vdDocument thisdocument)
        {
            // The base properties are copied even when _from is not a vdBlock, in which case the
            // method returns false afterwards.
            base.MatchProperties(_from, thisdocument);
            vdBlock bl = _from as vdBlock;
            if (bl == null)
                return false;
            // Assigning through the setters means history and modify events run for each property.
            Name = bl.Name;
            Origin = bl.Origin;
            ExternalReferencePath = bl.ExternalReferencePath;
            IsXrefUnloaded = bl.IsXrefUnloaded;
            StretchBlock = bl.StretchBlock;
            return true;
        }

        /// <summary><para>Match properties from a vdPrimary object
        /// .</para></summary> 
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            // Matching a block to itself would erase the figures it is about to copy.
            if (this == _from)
                return;
            if (!MatchPropertiesWithoutEntities(_from, thisdocument))
                return;
            vdBlock bl = _from as vdBlock;
            if (bl == null)
                return;
            // Reads bl.mEntities directly, so an xref source contributes only its local
            // collection. Each figure is cloned into thisdocument.
            mEntities.EraseAll();
            foreach (vdFigure fig in bl.mEntities)
                mEntities.AddItem(fig.Clone(thisdocument) as vdFigure);
            VisibleOnForms = bl.VisibleOnForms;
            // Assigned to the field, bypassing the setter, so no history entry is recorded.
            mInsUnits = bl.mInsUnits;
        }
        #region vdPrimary Members

        /// <inheritdoc />
        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister))
                return false;
            // The figures of an xref belong to the external drawing and keep that document.
            if (!IsXref)
                Entities.SetDocument(document, isDocumentUnregister);
            return true;
        }

        /// <inheritdoc />
        public override void InitializeProperties()
        {
            if (!IsXref)
                Entities.RemoveAll();
            // Resets the origin in place through CopyFrom, so no history entry is recorded for it.
            Origin.CopyFrom(new gPoint());
            StretchBlock = StretchBlockFlag.Stretch;
            if (!IsXref)
                Entities.InternalSetOwner(this);
            base.InitializeProperties();
        }

        public override void InternalSetOwner(vdBaseObject owner)
        {
            base.InternalSetOwner(owner);
            // A null owner also detaches the figures. Otherwise the block itself becomes their
            // owner.
            vdBaseObject me = owner == null ? null : this;
            if (!IsXref)
                Entities.InternalSetOwner(me);
        }

        #endregion
        /// <inheritdoc />
        protected override void OnOwnerChanged()
        {
            base.OnOwnerChanged();
        }
        /// <summary><para>Returns the  vdBlock's name.
        /// </para></summary> 
        public override string ToString()
        {
            return Name;
        }

        public override void Update()
        {
            // The base update always runs, but the figures are updated only when no update is
            // already in progress.
            base.Update();
            if (isUpdating)
                return;

            bool wasupdating = isUpdating;
            isUpdating = true;
            if (!IsXref)
                Entities.Update();
            isUpdating = wasupdating;
            // Clears the lock flag, the bounds cache and the pen-style hash, and marks the block
            // as updated.
            IsLock = false;
            mBounds.Empty();
            mpenstylehashcode = 0;
            mIsUpdated = true;
        }

        public bool Contains(Type type)
        {
            if (IsXref)
                return false;
            
            // Matches the exact runtime type, so derived types do not count.
            foreach (vdFigure fig in mEntities)
                if (fig.GetType().Equals(type))
                    return true;
            return false;
        }

        #region Save-Load Code
        public MiviTro.Professional.vdObjects.vdDocument ToDocument()
        {
            if (Document == null)
                return null;
            if (IsXref)
                return ExternalReference;
            MiviTro.Professional.vdCollections.vdSelection ss = new MiviTro.Professional.vdCollections.vdSelection();
            ss.SetUnRegisterDocument(Document);
            // All layers are treated as unlocked while the figures are added to the selection, and
            // the previous method is popped right after.
            Document.LockLayerMethodStack.Push(MiviTro.Professional.vdObjects.vdDocument.LockLayerMethodEnum.EnableAll);
            ss.AddRange(Entities, MiviTro.Professional.vdCollections.vdSelection.AddItemCheck.Nochecking);
            Document.LockLayerMethodStack.Pop();
            MiviTro.Professional.vdObjects.vdDocument Out = Document.CreateFromSelection(ss);
            // The new document's base point is the block's origin.
            Out.BasePoint = Origin;
            return Out;
        }

        /// <summary><para>Gets/Set a value if block shown at forms that enumerate the vdBlocks
        /// such as Insert Forms.
        /// </para></summary> 
        public bool VisibleOnForms
        {
            get { return mVisibleOnForms; }
            set { mVisibleOnForms = value; }
        }

        public bool AttributeSync()
        {
            if (Document == null)
                return false;
            // Returns false without a document or with a blank name, and true when nothing
            // references the block.
            if (Name.Trim() == "")
                return false;
            vdBaseObject[] refblocks = GetReferenceObjects();
            if (refblocks == null)
                return true;
            if (refblocks.Length == 0)
                return true;

            foreach (vdBaseObject obj in refblocks)
            {
                vdInsert insert = obj as vdInsert;
                if (insert == null)
                    continue;
                foreach (vdFigure fig in Entities)
                {
                    // For every insert of this block, each attribute definition updates the
                    // insert's attribute that has the same tag. Definitions with no matching
                    // attribute are skipped.
                    if (fig is vdAttribDef)
                    {
                        vdAttribDef attdef = fig as vdAttribDef;
                        vdAttrib attrib = insert.Attributes.FindTagName(attdef.TagString);
                        if (attrib == null)
                            continue;

                        attrib.MatchProperties(attdef, null);

                        attrib.TagString = attdef.TagString;
                        attrib.InVisibleMode = attdef.InVisibleMode;
                        attrib.IsConstant = attdef.IsConstant;
                        attrib.IsLockedPosition = attdef.IsLockedPosition;

                        // The copied properties are in block space, and the insert's ECSMatrix
                        // moves them into the insert's placement.
                        attrib.Transformby(insert.ECSMatrix);
                        attrib.Update();
                        // The insert is updated and invalidated once per matched attribute.
                        insert.Update();
                        insert.Invalidate();
                    }
                }
            }
            return true;
        }
        #endregion

        #region IvdSerializable Members
        /// <inheritdoc />
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(mName, "Name");
            // Raw fields are written. The figures of an xref are omitted, and the path is written
            // only when non-empty.
            if (!IsXref)
                serializer.Serialize(mEntities, "Entities");
            serializer.Serialize(mOrigin, "Origin");
            if (mXrefpath != null)
                if (mXrefpath != "")
                    serializer.Serialize(mXrefpath, "ExternalReferencePath");
            serializer.Serialize(mIsXrefUnloaded, "IsXrefUnloaded");
            serializer.Serialize(StretchBlock, "StretchBlock");
            serializer.Serialize(mInsUnits, "InsUnits");
        }
        /// <inheritdoc />
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            // The base class gets the first chance at each field. Returning false tells the caller
            // the field is unknown. Values go straight into the fields, with no history or events.
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            if (fieldname == "Name")
                mName = (string)value;
            else if (fieldname == "Entities")
                mEntities = (vdEntities)value;
            else if (fieldname == "Origin")
                mOrigin = (gPoint)value;
            else if (fieldname == "ExternalReferencePath")
                mXrefpath = (string)value;
            else if (fieldname == "IsXrefUnloaded")
                mIsXrefUnloaded = (bool)value;
            else if (fieldname == "StretchBlock")
                mStretchBlock = (StretchBlockFlag)value;
            else if (fieldname == "InsUnits")
                mInsUnits = (vdDocument.InsUnitsEnum)value;
            else
                return false;
            return true;
        }
        #endregion

        #region IComparable Members
        /// <inheritdoc />        
        public int CompareTo(object obj)
        {
            // Blocks compare by name, ignoring case. A null or non-block argument makes this block
            // sort after it.
            if (obj != null)
                if (obj is vdBlock)
                    return string.Compare(ToString(), obj.ToString(), true);
            return 1;
        }
        #endregion

        /// <summary><para>Binds an Xref block
        /// </para></summary> 
        public bool Bind()
        {
            // Binding requires a block that is not deleted, is a loaded xref with a reachable
            // external drawing, and belongs to its document's blocks table.
            if (Deleted)
                return false;
            if (!IsXref)
                return false;
            if (IsXrefUnloaded)
                return false;
            MiviTro.Professional.vdObjects.vdDocument extdoc = ExternalReference;
            if (extdoc == null)
                return false;
            if (Document == null)
                return false;
            if (!Document.Blocks.FindItem(this))
                return false;

            vdBlock NewBlock = null;

            string bk = ExternalReferencePath;
            try
            {
                // The path is cleared first, so the block is local before AddFromDocument fills it
                // from the external drawing under the same name.
                ExternalReferencePath = "";         //Bind
                NewBlock = Document.Blocks.AddFromDocument(Name, extdoc, true);
            }
            catch {}
            bool Out = NewBlock == this;
            // Success means AddFromDocument returned this same block. Otherwise the saved path is
            // restored, which makes the block an xref again.
            if (!(NewBlock == this))
                ExternalReferencePath = bk;

            return Out;
        }
    }
}
