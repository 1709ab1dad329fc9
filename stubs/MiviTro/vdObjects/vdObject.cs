// Stand-in: the core of the CAD component is not in the commit. A document object with a handle:
// the document gives it the next number when it is registered there.
using System;
using System.ComponentModel;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    public abstract partial class vdObject : vdBaseObject
    {
        vdHandle mHandle = new vdHandle();

        [Browsable(false)]
        public vdHandle Handle { get { return mHandle; } }
        /// <summary>Takes the handle of another object (it replaces that one).</summary>
        public void SetNewHandle(vdObject from) { if (from != null) mHandle = from.mHandle; }

        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister)) return false;
            if (!isDocumentUnregister && mHandle.Value == 0) mHandle = document.CreateNewHandle();
            return true;
        }
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(mHandle, "HandleId");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname != "HandleId") return false;
            mHandle = (vdHandle)value;
            return true;
        }
    }
}
