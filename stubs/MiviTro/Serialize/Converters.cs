// Stand-in: the core of the CAD component is not in the commit; the property-grid converters and
// editors its classes name, doing the plain framework work.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace MiviTro.Serialize
{
    /// <summary>Shows enum values by name.</summary>
    public partial class EnumTypeConverter : EnumConverter
    {
        public EnumTypeConverter(Type type) : base(type) { }
    }
    /// <summary>Edits a flags enum (by its text in this stand-in).</summary>
    public partial class FlagEnumUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.None; }
    }
    /// <summary>Shows a collection as expandable, with its text (the item count).</summary>
    public partial class CollectionTypeConverter : ExpandableObjectConverter { }
    /// <summary>Shows a value as expandable with no text of its own.</summary>
    public partial class vdDummyExpandableConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) ? "" : base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>Shows a UTC time as local time.</summary>
    public partial class UtcToLocalDateTimeTypeConverter : DateTimeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DateTime && destinationType == typeof(string)) return ((DateTime)value).ToLocalTime().ToString(culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>How arrays are written to the component's own files.</summary>
    [Flags] public enum vdExportFlagsEnum { None = 0, UseStreamedArrays = 1 }
}

namespace MiviTro.Geometry
{
    /// <summary>Shows a length in the document's linear units.</summary>
    public partial class DoubleLinearConverter : DoubleConverter { }
    /// <summary>A length converter whose default is shown with decimals.</summary>
    public partial class DoubleLinearConverterDecimalDefault : DoubleLinearConverter { }
    /// <summary>Shows an angle (radians) in degrees.</summary>
    public partial class DoubleAngularConverter : DoubleConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is double && destinationType == typeof(string)) return Globals.RadiansToDegrees((double)value).ToString(culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string) return Globals.DegreesToRadians(double.Parse((string)value, culture));
            return base.ConvertFrom(context, culture, value);
        }
    }
    /// <summary>A direction or displacement in 3D.</summary>
    [Serializable]
    public partial class Vector : gPoint
    {
        /// <summary>The z axis (0,0,1), the extrusion of figures drawn in the plan.</summary>
        public Vector() : base(0, 0, 1) { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
        public Vector(gPoint p) : base(p) { }
        /// <summary>The vector from one point to another.</summary>
        public Vector(gPoint from, gPoint to) : base(to.x - from.x, to.y - from.y, to.z - from.z) { }
    }
    /// <summary>The placement of a drawing on the earth.</summary>
    [Serializable]
    public partial class GPS
    {
        [Serializable]
        public partial class GPS_MAP
        {
            public double Latitude, Longitude, Elevation;
        }
    }
}

namespace MiviTro.Professional.Utilities
{
    using System.Windows.Forms;
    using MiviTro.Professional.vdObjects;

    public static partial class TypeConverterUtilities
    {
        /// <summary>The document of the object the property grid shows (or the object itself), or null.</summary>
        public static vdDocument getDocument(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null) return null;
            object o = context.Instance is object[] && ((object[])context.Instance).Length > 0 ? ((object[])context.Instance)[0] : context.Instance;
            vdDocument d = o as vdDocument;
            if (d != null) return d;
            vdBaseObject b = o as vdBaseObject;
            return b == null ? null : b.Document;
        }
    }
}
