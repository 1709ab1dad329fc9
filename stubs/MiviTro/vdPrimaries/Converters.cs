// Stand-in: the core of the CAD component is not in the commit. The property-grid converters that
// show a table object by its name and take a name back.
using System;
using System.ComponentModel;
using System.Globalization;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>
    /// Property-grid converters show a table object by its ToString text and turn a typed name back
    /// into the image or hatch pattern of that name in the document found from the grid's context,
    /// giving null when there is no document; the hatch converter offers every hatch pattern of
    /// that document as a standard value.
    /// </summary>
    public interface IvdBlock { }

    /// <summary>Converts a table object to its name and back, through the document of the grid's object.</summary>
    public partial class vdPrimaryTableObjectConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null) return value.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public partial class ImageDefTypeConverterNoExpand : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            vdDocument doc = TypeConverterUtilities.getDocument(context);
            if (value is string) return doc == null ? null : doc.Images.FindName((string)value);
            return base.ConvertFrom(context, culture, value);
        }
    }
    public partial class HatchPatternTypeConverterNoExpand : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            vdDocument doc = TypeConverterUtilities.getDocument(context);
            if (value is string) return doc == null ? null : doc.HatchPatterns.FindName((string)value);
            return base.ConvertFrom(context, culture, value);
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            vdDocument doc = TypeConverterUtilities.getDocument(context);
            return new StandardValuesCollection(doc == null ? new object[0] : doc.HatchPatterns.ToArray());
        }
    }
}

namespace MiviTro.Professional.vdObjects
{
    public interface IvdHatchProperties { }
    public interface IvdFileProperties { }

    /// <summary>Plain file-name helpers.</summary>
    public static partial class vdGlobals
    {
        public static string GetFileNameWithoutExtension(string fileName) { return System.IO.Path.GetFileNameWithoutExtension(fileName ?? ""); }
        public static string GetDirectoryName(string fileName) { return System.IO.Path.GetDirectoryName(fileName ?? "") ?? ""; }
    }
}

namespace MiviTro.Professional.PropertyList
{
    /// <summary>Edits a hatch in the property grid as an expandable object.</summary>
    public partial class vdHatchPropertiesEditor : System.Drawing.Design.UITypeEditor { }
}
