// Stand-in: the core of the CAD component is not in the commit. The base of every document object:
// its document, its owner and its extra properties; the modify events only ask the document.
using System;
using System.ComponentModel;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    [TypeConverter(typeof(vdBaseObjectExpandableObjectConverter))]
    public abstract partial class vdBaseObject : MiviTro.Serialize.BaseObject, IVDSerialise
    {
        vdDocument mDocument;
        vdBaseObject mOwner;
        bool mIsDocumentRegister;
        vdXProperties mXProperties;

        [Browsable(false)]
        public vdDocument Document { get { return mDocument; } }
        [Browsable(false)]
        public vdBaseObject Owner { get { return mOwner; } }
        /// <summary>True when the object was given its document through SetDocument (registered), not SetUnRegisterDocument.</summary>
        [Browsable(false)]
        public bool IsDocumentRegister { get { return mIsDocumentRegister; } }

        public vdXProperties XProperties
        {
            get
            {
                if (mXProperties == null) { mXProperties = new vdXProperties(); mXProperties.InternalSetOwner(this); }
                return mXProperties;
            }
        }
        /// <summary>The extra properties, or null when none were added.</summary>
        [Browsable(false)]
        public vdXProperties XPropertiesRef { get { return mXProperties == null || mXProperties.Count == 0 ? null : mXProperties; } }

        /// <summary>Registers the object in the document it was given.</summary>
        public void Register() { if (mDocument != null) SetDocument(mDocument, false); }
        /// <summary>Gives the object its document without registering it there.</summary>
        public void SetUnRegisterDocument(vdDocument document) { SetDocument(document, true); }

        /// <summary>Gives the object its document; false (nothing done) when document is null.</summary>
        internal virtual bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (document == null) return false;
            bool changed = mDocument != document;
            mDocument = document;
            mIsDocumentRegister = document != null && !isDocumentUnregister;
            if (changed) OnDocumentSelected(document);
            return true;
        }

        public virtual void InternalSetOwner(vdBaseObject owner)
        {
            if (mOwner == owner) return;
            mOwner = owner;
            OnOwnerChanged();
        }
        protected virtual void OnOwnerChanged() { }
        protected virtual void OnDocumentSelected(vdDocument document) { }

        /// <summary>Adds the table objects (layers, blocks, styles…) this object refers to.</summary>
        public virtual void GetTableDependecies(vdTableDependeciesArgs args)
        {
            if (mXProperties != null) mXProperties.GetTableDependecies(args);
        }

        /// <summary>Asks the document whether the property may change; true when there is no document.</summary>
        protected bool RaiseOnBeforeModify(string propertyName, object newValue)
        {
            return mDocument == null || mDocument.RaiseOnBeforeModify(this, propertyName, newValue);
        }
        protected void RaiseOnAfterModify(string propertyName)
        {
            if (mDocument != null) mDocument.RaiseOnAfterModify(this, propertyName);
        }
        /// <summary>Keeps the old value of the property for undo (not kept in this stand-in).</summary>
        protected void AddHistory(string propertyName, object newValue) { }
        internal void AddHistoryEx(string propertyName, object newValue) { }

        public virtual void Serialize(Serializer serializer)
        {
            if (mXProperties != null && mXProperties.Count > 0) serializer.Serialize(mXProperties, "XProperties");
        }
        public virtual bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (fieldname != "XProperties") return false;
            mXProperties = (vdXProperties)value;
            mXProperties.InternalSetOwner(this);
            return true;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
