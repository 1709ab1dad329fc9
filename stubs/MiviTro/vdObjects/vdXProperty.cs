// Stand-in: the core of the CAD component is not in the commit. A named extra value that a program
// stores on a document object.
using System;
using MiviTro.Professional.vdCollections;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdObjects
{
    [Serializable]
    public partial class vdXProperty : vdBaseObject, INamedObject
    {
        public string Name { get; set; }
        public object PropValue { get; set; }
        public override string ToString() { return Name; }
        public object Clone() { return new vdXProperty { Name = Name, PropValue = PropValue }; }
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(Name, "Name");
            serializer.Serialize(PropValue, "PropValue");
        }
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            if (fieldname == "Name") Name = (string)value;
            else if (fieldname == "PropValue") PropValue = value;
            else return false;
            return true;
        }
    }
}

namespace MiviTro.Professional.vdCollections
{
    [Serializable]
    public partial class vdXProperties : vdNamedTable<MiviTro.Professional.vdObjects.vdXProperty>
    {
        /// <summary>Adds the property; one already there with its name takes its value instead (names are keys).</summary>
        /// <summary>Adds a property of the name and value.</summary>
        public bool AddItem(string name, object value) { return AddItem(new MiviTro.Professional.vdObjects.vdXProperty { Name = name, PropValue = value }); }
        public override bool AddItem(MiviTro.Professional.vdObjects.vdXProperty item)
        {
            if (item == null) return false;
            MiviTro.Professional.vdObjects.vdXProperty x = FindName(item.Name);
            if (x != null && x != item) { x.PropValue = item.PropValue; return false; }
            return base.AddItem(item);
        }
        /// <summary>The value of the named property, or null.</summary>
        public object this[string name]
        {
            get { MiviTro.Professional.vdObjects.vdXProperty x = FindName(name); return x == null ? null : x.PropValue; }
            set { MiviTro.Professional.vdObjects.vdXProperty x = FindName(name) ?? Add(name); x.PropValue = value; }
        }
        public MiviTro.Professional.vdObjects.vdXProperty Add(string name, object value)
        {
            MiviTro.Professional.vdObjects.vdXProperty x = FindName(name) ?? Add(name);
            x.PropValue = value;
            return x;
        }
        public MiviTro.Professional.vdObjects.vdXProperty Add(string name)
        {
            MiviTro.Professional.vdObjects.vdXProperty x = new MiviTro.Professional.vdObjects.vdXProperty { Name = name };
            AddItem(x);
            return x;
        }
    }
}
