// Stand-in: the core of the CAD component is not in the commit; a property descriptor that wraps
// another and can be made read-only in the property grid.
using System;
using System.ComponentModel;

namespace MiviTro.Serialize
{
    public partial class CustomizePropertyDescriptor : PropertyDescriptor
    {
        readonly PropertyDescriptor mProp;
        public bool IsGridReadOnly;

        public CustomizePropertyDescriptor(PropertyDescriptor prop, Attribute[] attrs, bool isReadOnly) : base(prop, attrs)
        {
            mProp = prop;
            IsGridReadOnly = isReadOnly || prop.IsReadOnly;
        }
        /// <summary>Whether the property shows for this instance (always, in this stand-in).</summary>
        public bool GetContextVisibility(object instance) { return true; }
        public override Type ComponentType { get { return mProp.ComponentType; } }
        public override bool IsReadOnly { get { return IsGridReadOnly; } }
        public override Type PropertyType { get { return mProp.PropertyType; } }
        public override bool CanResetValue(object component) { return mProp.CanResetValue(component); }
        public override object GetValue(object component) { return mProp.GetValue(component); }
        public override void ResetValue(object component) { mProp.ResetValue(component); }
        public override void SetValue(object component, object value) { mProp.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) { return mProp.ShouldSerializeValue(component); }
    }

    /// <summary>
    /// Expands a CAD object in the property grid with the globalized property list.
    /// </summary>
    public partial class vdBaseObjectExpandableObjectConverter : ExpandableObjectConverter
    {
        public static bool IsPropertiesReadOnly;
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return GlobalizedDictionary.Dictionary.GetProperties(context, value.GetType());
        }
    }
}
