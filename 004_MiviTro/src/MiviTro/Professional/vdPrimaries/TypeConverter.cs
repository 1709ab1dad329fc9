/*
 * Two type converters let a property grid pick a dimension style by name. GetStandardValues fills
 * the drop-down with the document's dimension styles that are not deleted and are visible on
 * forms. ConvertFrom turns typed text back into a vdDimstyle. Both classes have the same bodies
 * and differ only in their base class: one derives from TypeConverter and the other from
 * vdPrimaryTableObjectConverter. Every call finds the document through
 * TypeConverterUtilities.getDocument on the descriptor context.
 */
using System;
using System.ComponentModel;
using MiviTro.Serialize;
using System.Globalization;
using MiviTro.Generics;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdPrimaries
{
    public class DimstyleTypeConverterNoExpand : TypeConverter
    {
        /// <inheritdoc />
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // A null context gives no way to reach a document, so string input is refused before
            // the base class is asked.
            if (context == null)
                return false;
            else if (sourceType == typeof(string))
            {
                return true;    //Valid value
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is String)
                try
                {
                    string s = (string)value;

                    vdDocument doc = Professional.Utilities.TypeConverterUtilities.getDocument(context);
                    vdDimstyle x = null;
                    // FindName returns null for an unknown name, and the next step turns that into
                    // the Standard style. For example, typing a name that no style has yields the
                    // document's Standard style instead of an error.
                    if (doc != null)
                        x = doc.DimStyles.FindName(s);
                    if (x == null)
                        x = doc.DimStyles.Standard;
                    return x;
                }
                catch
                {
                    // Any exception raised inside the lookup is rethrown as NotSupportedException
                    // carrying the input text.
                    throw new System.NotSupportedException("Can not convert '" + (string)value + "' to type Dimstyle");
                }
            // Values that are not strings are passed to the base converter unchanged.
            return base.ConvertFrom(context, culture, value);
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            vdDocument doc = Professional.Utilities.TypeConverterUtilities.getDocument(context);
            // With no document the drop-down is empty instead of failing.
            if (doc == null)
                return new StandardValuesCollection(new string[] { });
            return new StandardValuesCollection(doc.DimStyles.GetNotDeletedItemsAndVisibleOnForms());
        }
    }
    public class DimstyleTypeConverter : vdPrimaryTableObjectConverter
    {
        /// <inheritdoc />
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Same gate as in DimstyleTypeConverterNoExpand: string input is accepted only when a
            // context exists.
            if (context == null)
                return false;
            else if (sourceType == typeof(string))
            {
                return true;    //Valid value
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is String)
                try
                {
                    string s = (string)value;

                    vdDocument doc = Professional.Utilities.TypeConverterUtilities.getDocument(context);
                    vdDimstyle x = null;
                    // Same name lookup with the Standard-style fallback as the non-expanding
                    // converter.
                    if (doc != null)
                        x = doc.DimStyles.FindName(s);
                    if (x == null)
                        x = doc.DimStyles.Standard;
                    return x;
                }
                catch
                {
                    // Lookup failures surface as NotSupportedException with the rejected text.
                    throw new System.NotSupportedException("Can not convert '" + (string)value + "' to type Dimstyle");
                }
            return base.ConvertFrom(context, culture, value);
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            vdDocument doc = Professional.Utilities.TypeConverterUtilities.getDocument(context);
            // An empty list is returned when no document is reachable.
            if (doc == null)
                return new StandardValuesCollection(new string[] { });
            return new StandardValuesCollection(doc.DimStyles.GetNotDeletedItemsAndVisibleOnForms());
        }
    }
}
