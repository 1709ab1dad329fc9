// Stand-in: the core of the CAD component is not in the commit. The base of table objects and
// figures: a handle, a deleted flag and copying.
using System;
using System.ComponentModel;
using MiviTro.Professional.vdObjects;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdPrimaries
{
    [Serializable]
    public abstract partial class vdPrimary : vdObject, IvdDeleted
    {
        bool mDeleted;
        string mToolTip, mLabel;

        public vdPrimary() { }

        public virtual bool Deleted
        {
            get { return mDeleted; }
            set
            {
                if (mDeleted == value) return;
                if (!RaiseOnBeforeModify("Deleted", value)) return;
                mDeleted = value;
                RaiseOnAfterModify("Deleted");
            }
        }
        /// <summary>Marks the object deleted without the dependency checks of Deleted.</summary>
        public void InternalDeleteNoCheck() { mDeleted = true; }
        public string ToolTip { get { return mToolTip; } set { mToolTip = value; } }
        public string Label { get { return mLabel; } set { mLabel = value; } }

        /// <summary>A new object of the same type, given the document (not registered) and this object's properties.</summary>
        public virtual vdPrimary Clone(vdDocument document)
        {
            vdPrimary ret = (vdPrimary)System.Activator.CreateInstance(GetType(), true);
            ret.SetUnRegisterDocument(document);
            ret.MatchProperties(this, document);
            return ret;
        }

        /// <summary>Takes the properties of _from; derived classes add theirs.</summary>
        public virtual void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            if (_from == null || _from == this) return;
            mToolTip = _from.mToolTip;
            mLabel = _from.mLabel;
            if (_from.XPropertiesRef != null)
                foreach (vdXProperty x in _from.XProperties) XProperties.AddItem(new vdXProperty { Name = x.Name, PropValue = x.PropValue });
        }

        /// <summary>Takes the document's current settings (the active layer, colour…) where the object has them.</summary>
        public virtual void setDocumentDefaults() { }
        /// <summary>Sets the properties back to their defaults.</summary>
        public virtual void InitializeProperties() { }
        /// <summary>Recomputes what depends on the properties (bounds and drawing data).</summary>
        public virtual void Update() { }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            if (mDeleted) serializer.Serialize(mDeleted, "Deleted");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname == "Deleted") mDeleted = (bool)value;
            else return false;
            return true;
        }
    }
}
